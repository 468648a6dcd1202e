// Stand-in for SQL Server holding the SYRARO database: a TDS 7.4 endpoint (SQL logins, no encryption) that runs the
// client's T-SQL on a PostgreSQL database. Arguments: --listen host:port --login name --password pw --database name
// --pg <Npgsql connection string> --pgbin <folder of pg_dump/pg_restore>.
using System.Net;
using System.Net.Sockets;
using SqlServerStandIn;

var a = new Dictionary<string, string>();
for (int i = 0; i + 1 < args.Length; i += 2) a[args[i].TrimStart('-')] = args[i + 1];
string Arg(string name, string fallback) => a.TryGetValue(name, out var v) ? v : fallback;
var options = new Options(Arg("login", "syraro"), Arg("password", "syraro"), Arg("database", "SYRARO"),
    Arg("pg", "Host=/tmp/syraro-stubs/sql;Port=54315;Username=postgres;Database=syraro"), Arg("pgbin", "/usr/lib/postgresql/15/bin"));
var listen = Arg("listen", "127.0.0.1:1433").Split(':');

AppContext.SetSwitch("Npgsql.EnableSqlRewriting", false);   // statements arrive split and with $n parameters
var listener = new TcpListener(IPAddress.Parse(listen[0]), int.Parse(listen[1]));
listener.Start();
Console.WriteLine($"SQL Server stand-in listening on {listen[0]}:{listen[1]}");
for (ushort spid = 51; ; spid = (ushort)(spid == ushort.MaxValue ? 51 : spid + 1))
{
    var client = listener.AcceptTcpClient();
    client.NoDelay = true;
    var session = new Session(client, options, spid);
    new Thread(session.Run) { IsBackground = true }.Start();
}
