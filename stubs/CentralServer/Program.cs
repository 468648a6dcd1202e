// Stand-in for the central upload web service, the SOAP 1.1 endpoint WPTWebService/UploadService.asmx that the
// SYRARO Admin Tool's WCF client EvnoTec.WPTUploadService.UploadServiceSoapClient (basicHttpBinding, XmlSerializer
// format, namespace http://tempuri.org/) calls from WPT_WebServiceClient/UploaderWSClient.cs, and that
// CentralServerUploadChecker probes with an HTTP GET.
// Serves http://127.0.0.1:PORT/WPTWebService/UploadService.asmx (PORT = first argument, default 18080):
//   GET                 -> 200 and a short page naming the operations
//   GetSiteID           -> issues a new site id and remembers it in DATA/sites.txt
//   UploadDataVersion2  -> reads the UploadInputClass (site id + DataTables) and stores the request and the tables'
//                          row counts under DATA/uploads/site-ID/STAMP/; Status 0 once stored, 1 for an unknown site id
//   UploadEvnoTecReport -> stores the report XML under DATA/reports/ and answers true
// DATA is ${SYRARO_STUBS:-/tmp/syraro-stubs}/central.
using System.Data;
using System.Globalization;
using System.Net;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace CentralServer;

public static class Program
{
    const string ServicePath = "/WPTWebService/UploadService.asmx";
    const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";
    public const string Ns = "http://tempuri.org/";

    public static void Main(string[] args)
    {
        int port = args.Length > 0 ? int.Parse(args[0], CultureInfo.InvariantCulture) : 18080;
        string root = Environment.GetEnvironmentVariable("SYRARO_STUBS");
        var store = new Store(Path.Combine(string.IsNullOrEmpty(root) ? "/tmp/syraro-stubs" : root, "central"));

        var listener = new HttpListener();
        listener.Prefixes.Add($"http://127.0.0.1:{port}/");
        listener.Start();
        Console.WriteLine($"central upload service on http://127.0.0.1:{port}{ServicePath}, data in {store.Folder}");

        while (true)
        {
            HttpListenerContext ctx = listener.GetContext();
            try
            {
                Handle(ctx, store);
            }
            catch (Exception e)
            {
                Console.WriteLine($"error: {e}");
                try { Reply(ctx, 500, Fault("soap:Server", e.Message)); } catch { }
            }
        }
    }

    static void Handle(HttpListenerContext ctx, Store store)
    {
        HttpListenerRequest req = ctx.Request;
        Console.WriteLine($"{DateTime.Now:HH:mm:ss} {req.HttpMethod} {req.Url.AbsolutePath} {req.Headers["SOAPAction"]}");
        if (!string.Equals(req.Url.AbsolutePath, ServicePath, StringComparison.OrdinalIgnoreCase))
        {
            ctx.Response.StatusCode = 404;
            ctx.Response.Close();
            return;
        }
        // A GET returns only this fixed short page, whereas an ASP.NET .asmx service by default
        // answers a GET with its generated help page listing and describing each operation.
        if (req.HttpMethod == "GET")
        {
            byte[] page = Encoding.UTF8.GetBytes(
                "<html><body><h1>UploadService</h1><p>SOAP 1.1 operations: GetSiteID, UploadDataVersion2, " +
                "UploadEvnoTecReport</p></body></html>");
            ctx.Response.ContentType = "text/html; charset=utf-8";
            ctx.Response.OutputStream.Write(page);
            ctx.Response.Close();
            return;
        }
        if (req.HttpMethod != "POST")
        {
            ctx.Response.StatusCode = 405;
            ctx.Response.Close();
            return;
        }

        byte[] body;
        using (var ms = new MemoryStream())
        {
            req.InputStream.CopyTo(ms);
            body = ms.ToArray();
        }
        var doc = new XmlDocument();
        doc.Load(new MemoryStream(body));
        var nsm = new XmlNamespaceManager(doc.NameTable);
        nsm.AddNamespace("soap", SoapNs);
        XmlElement call = doc.SelectSingleNode("/soap:Envelope/soap:Body/*", nsm) as XmlElement;
        string action = (req.Headers["SOAPAction"] ?? "").Trim('"');

        switch (action)
        {
            case Ns + "GetSiteID":
                Reply(ctx, 200, new GetSiteIDResponse { GetSiteIDResult = store.NewSite() });
                break;
            case Ns + "UploadDataVersion2":
                XmlElement input = call?["objUploadInputClass", Ns];
                Reply(ctx, 200, new UploadDataVersion2Response
                {
                    UploadDataVersion2Result = store.Upload(input == null ? null : UploadInputClass.Read(input), body)
                });
                break;
            case Ns + "UploadEvnoTecReport":
                var report = Read<UploadEvnoTecReport>(call);
                Reply(ctx, 200, new UploadEvnoTecReportResponse { UploadEvnoTecReportResult = store.Report(report.reportXml) });
                break;
            default:
                Reply(ctx, 500, Fault("soap:Client", $"Server did not recognize the value of HTTP Header SOAPAction: {action}."));
                break;
        }
    }

    static T Read<T>(XmlElement call)
    {
        if (call == null)
            throw new InvalidDataException("no operation element in the SOAP body");
        return (T)new XmlSerializer(typeof(T), Ns).Deserialize(new XmlNodeReader(call));
    }

    static SoapFault Fault(string code, string text) => new SoapFault { faultcode = code, faultstring = text };

    // Writes a SOAP 1.1 envelope around the XmlSerializer form of the answer.
    static void Reply(HttpListenerContext ctx, int status, object content)
    {
        var ms = new MemoryStream();
        using (XmlWriter w = XmlWriter.Create(ms, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
        {
            w.WriteStartElement("soap", "Envelope", SoapNs);
            w.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
            w.WriteAttributeString("xmlns", "xsd", null, "http://www.w3.org/2001/XMLSchema");
            w.WriteStartElement("soap", "Body", SoapNs);
            var noPrefixes = new XmlSerializerNamespaces();
            noPrefixes.Add("", content is SoapFault ? "" : Ns);
            new XmlSerializer(content.GetType(), Ns).Serialize(w, content, noPrefixes);
            w.WriteEndElement();
            w.WriteEndElement();
        }
        ctx.Response.StatusCode = status;
        ctx.Response.ContentType = "text/xml; charset=utf-8";
        ctx.Response.ContentLength64 = ms.Length;
        ctx.Response.OutputStream.Write(ms.GetBuffer(), 0, (int)ms.Length);
        ctx.Response.Close();
    }
}

// The site ids issued and what was uploaded, as plain files under the data folder.
public class Store
{
    public readonly string Folder;
    readonly string sitesFile;

    public Store(string folder)
    {
        Folder = folder;
        Directory.CreateDirectory(folder);
        sitesFile = Path.Combine(folder, "sites.txt");
    }

    // sites.txt: one line per issued id, "ID<TAB>issued at"
    List<int> Sites() => File.Exists(sitesFile)
        ? File.ReadAllLines(sitesFile).Where(l => l.Trim().Length > 0)
            .Select(l => int.Parse(l.Split('\t')[0], CultureInfo.InvariantCulture)).ToList()
        : new List<int>();

    public int NewSite()
    {
        List<int> sites = Sites();
        int id = sites.Count == 0 ? 1 : sites.Max() + 1;
        File.AppendAllText(sitesFile, $"{id}\t{DateTime.Now:yyyy-MM-dd HH:mm:ss}\n");
        Console.WriteLine($"issued site id {id}");
        return id;
    }

    public UploadOutputClass Upload(UploadInputClass input, byte[] request)
    {
        if (input == null)
            return new UploadOutputClass { Status = 2, ErrorMessage = "objUploadInputClass is missing" };
        if (!Sites().Contains(input.SiteID))
        {
            Console.WriteLine($"rejected upload of unknown site {input.SiteID}");
            return new UploadOutputClass
            {
                SiteID = input.SiteID, Status = 1, ErrorMessage = $"Unknown site ID {input.SiteID}"
            };
        }

        string dir = NewFolder(Path.Combine(Folder, "uploads", $"site-{input.SiteID}"));
        File.WriteAllBytes(Path.Combine(dir, "request.xml"), request);
        var lines = new List<string>();
        foreach (var (name, table) in input.Tables())
            lines.Add(table == null
                ? $"{name}\tnot sent"
                : $"{name}\t{table.Rows.Count} rows\t{table.Columns.Count} columns\t{table.TableName}");
        File.WriteAllLines(Path.Combine(dir, "tables.txt"), lines);
        Console.WriteLine($"stored upload of site {input.SiteID} in {dir}");
        return new UploadOutputClass { SiteID = input.SiteID, Status = 0 };
    }

    public bool Report(string reportXml)
    {
        string dir = NewFolder(Path.Combine(Folder, "reports"));
        File.WriteAllText(Path.Combine(dir, "report.xml"), reportXml ?? "");
        Console.WriteLine($"stored report in {dir}");
        return true;
    }

    static string NewFolder(string parent)
    {
        string stamp = DateTime.Now.ToString("yyyyMMdd-HHmmss-fff", CultureInfo.InvariantCulture);
        string dir = Path.Combine(parent, stamp);
        for (int n = 2; Directory.Exists(dir); n++)
            dir = Path.Combine(parent, $"{stamp}-{n}");
        Directory.CreateDirectory(dir);
        return dir;
    }
}

// The messages, shaped as the client contract (Reference.cs, UploadServiceSoap.cs) serialises them.
public class UploadInputClass
{
    public int SiteID;
    public DataTable WPT_FwdChannelData;
    public DataTable WPT_BwdChannelData;
    public DataTable WPT_NodeCurrentSetPoint;
    public DataTable WPT_Nodes;
    public DataTable WPT_SiteSettings;
    public DataTable WPT_NodeMonitor;
    public DataTable WPT_FwdChannelRawdata;
    public DataTable WPT_Repeaters;
    public DataTable WPT_FCDNetworkStatus;

    // Reads <objUploadInputClass>: SiteID and the DataTable members (each an XmlSerializer-written schema + diffgram).
    // Each table is read from its own element, as DataTable's IXmlSerializable.ReadXml does, so that a table which
    // leaves the reader inside its element (DataTable does so for a table without columns) cannot swallow the next one.
    public static UploadInputClass Read(XmlElement element)
    {
        var input = new UploadInputClass();
        foreach (XmlElement member in element.ChildNodes.OfType<XmlElement>().Where(e => e.NamespaceURI == Program.Ns))
        {
            if (member.LocalName == nameof(SiteID))
            {
                input.SiteID = XmlConvert.ToInt32(member.InnerText);
            }
            else if (typeof(UploadInputClass).GetField(member.LocalName) is { } field && field.FieldType == typeof(DataTable))
            {
                var table = new DataTable();
                var reader = new XmlNodeReader(member);
                reader.MoveToContent();
                ((IXmlSerializable)table).ReadXml(reader);
                field.SetValue(input, table);
            }
        }
        return input;
    }

    public IEnumerable<(string, DataTable)> Tables()
    {
        yield return (nameof(WPT_FwdChannelData), WPT_FwdChannelData);
        yield return (nameof(WPT_BwdChannelData), WPT_BwdChannelData);
        yield return (nameof(WPT_NodeCurrentSetPoint), WPT_NodeCurrentSetPoint);
        yield return (nameof(WPT_Nodes), WPT_Nodes);
        yield return (nameof(WPT_SiteSettings), WPT_SiteSettings);
        yield return (nameof(WPT_NodeMonitor), WPT_NodeMonitor);
        yield return (nameof(WPT_FwdChannelRawdata), WPT_FwdChannelRawdata);
        yield return (nameof(WPT_Repeaters), WPT_Repeaters);
        yield return (nameof(WPT_FCDNetworkStatus), WPT_FCDNetworkStatus);
    }
}

[XmlRoot(Namespace = Program.Ns)]
public class UploadDataVersion2Response
{
    public UploadOutputClass UploadDataVersion2Result;
}

[XmlType(Namespace = Program.Ns)]
public class UploadOutputClass
{
    public int SiteID;
    public string ErrorMessage;
    public int Status;
}

[XmlRoot(Namespace = Program.Ns)]
public class GetSiteIDResponse
{
    public int GetSiteIDResult;
}

[XmlRoot(Namespace = Program.Ns)]
public class UploadEvnoTecReport
{
    public string reportXml;
}

[XmlRoot(Namespace = Program.Ns)]
public class UploadEvnoTecReportResponse
{
    public bool UploadEvnoTecReportResult;
}

[XmlRoot("Fault", Namespace = "http://schemas.xmlsoap.org/soap/envelope/")]
public class SoapFault
{
    [XmlElement(Namespace = "")] public string faultcode;
    [XmlElement(Namespace = "")] public string faultstring;
}
