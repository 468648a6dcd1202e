// Stand-in for SQL Server holding the SYRARO database: one client connection. Logs the client in, runs its T-SQL
// batches and RPCs on PostgreSQL (rewritten by TSql), and does BACKUP/RESTORE DATABASE with pg_dump/pg_restore.
using System.Data;
using System.Diagnostics;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Npgsql;
using NpgsqlTypes;
using StatementType = Npgsql.StatementType;

namespace SqlServerStandIn;

record Options(string Login, string Password, string Database, string Pg, string PgBin);

record Param(string Name, object? Value, NpgsqlDbType Kind);

record Result(List<Col> Cols, List<object?[]> Rows, List<string> PgTypes, StatementType Type, ulong Affected);

class Session(TcpClient client, Options o, ushort spid)
{
    // A restore drops and recreates the database: it bumps the generation, and every session then reconnects.
    static int generation;
    static readonly object RestoreLock = new();

    readonly NetworkStream s = client.GetStream();
    readonly TdsWriter w = new(client.GetStream()) { Spid = spid };
    NpgsqlConnection? pg;
    int gen = -1;
    HashSet<string> tinyints = [];
    readonly List<string> notices = [];

    public void Run()
    {
        try
        {
            // Only SQL batch, RPC and attention requests are served here; any other request type,
            // such as bulk load or transaction manager requests, gets error 40000, whereas SQL
            // Server accepts them.
            if (TdsReader.ReadMessage(s) is not { Type: 0x12 }) return;
            PreLogin();
            if (TdsReader.ReadMessage(s) is not { Type: 0x10 } login || !Login(login.Data)) return;
            while (TdsReader.ReadMessage(s) is { } m)
            {
                switch (m.Type)
                {
                    case 0x01: Batch(m.Data); break;
                    case 0x03: Rpc(new TdsReader(new MemoryStream(m.Data))); break;
                    case 0x06: w.Done(TdsWriter.Attention, 0, 0); w.Flush(true); break;
                    default: Fail(new TSqlException(40000, $"TDS request type 0x{m.Type:X2} is not supported by this stand-in.")); break;
                }
            }
        }
        catch (Exception e)
        {
            if (e is not (IOException or SocketException or ObjectDisposedException)) Console.WriteLine($"spid {spid}: connection dropped: {e}");
        }
        finally
        {
            pg?.Dispose();
            client.Dispose();
        }
    }

    void PreLogin()
    {
        // VERSION 10.50.6000, ENCRYPTION = ENCRYPT_NOT_SUP (the client then talks plain TDS)
        w.Bytes([0x00, 0, 11, 0, 6, 0x01, 0, 17, 0, 1, 0xFF, 10, 50, 0x17, 0x70, 0, 0, 0x02]);
        w.Flush(true);
    }

    bool Login(byte[] d)
    {
        int U16(int at) => d[at] | (d[at + 1] << 8);
        string Field(int at) => Encoding.Unicode.GetString(d, U16(at), 2 * U16(at + 2));
        var pw = new byte[2 * U16(46)];
        for (int i = 0; i < pw.Length; i++)
        {
            int b = d[U16(44) + i] ^ 0xA5;
            pw[i] = (byte)((b << 4) | (b >> 4));
        }
        string user = Field(40), db = Field(68);
        int packetSize = BitConverter.ToInt32(d, 8);
        // One login and password, both taken from the options, are accepted, and any database name
        // but the configured one is refused with 4060; SQL Server checks its own logins and their
        // rights on each database.
        if (user != o.Login || Encoding.Unicode.GetString(pw) != o.Password)
            return Refuse(18456, 14, $"Login failed for user '{user}'.");
        if (db != "" && !db.Equals(o.Database, StringComparison.OrdinalIgnoreCase))
            return Refuse(4060, 11, $"Cannot open database \"{db}\" requested by the login. The login failed.");
        try { Pg(); }
        catch (Exception e) { return Refuse(4060, 11, $"Cannot open database \"{o.Database}\": {e.Message}"); }
        w.EnvChange(1, o.Database, "master");
        w.Message(false, 5701, 0, $"Changed database context to '{o.Database}'.");
        w.EnvCollation();
        w.EnvChange(2, "us_english", "");
        w.Message(false, 5703, 0, "Changed language setting to us_english.");
        w.LoginAck();
        w.EnvChange(4, packetSize.ToString(), "4096");
        w.Done(0, 0, 0);
        w.Flush(true);
        w.PacketSize = Math.Clamp(packetSize, 512, 32767);
        return true;
    }

    bool Refuse(int number, int cls, string msg)
    {
        w.Message(true, number, cls, msg);
        w.Done(TdsWriter.Error, 0, 0);
        w.Flush(true);
        return false;
    }

    NpgsqlConnection Pg()
    {
        if (pg is { FullState: ConnectionState.Open } && gen == Volatile.Read(ref generation)) return pg;
        lock (RestoreLock)
        {
            pg?.Dispose();
            var cs = new NpgsqlConnectionStringBuilder(o.Pg) { Pooling = false, Options = "-c search_path=dbo,pg_catalog -c DateStyle=ISO,MDY" };
            pg = new NpgsqlConnection(cs.ConnectionString);
            pg.Notice += (_, e) => notices.Add(e.Notice.MessageText);
            pg.Open();
            gen = generation;
            // result columns named like a tinyint column of the schema are announced as tinyint
            using var cmd = new NpgsqlCommand("SELECT DISTINCT a.attname::text FROM pg_attribute a JOIN pg_type t ON t.oid = a.atttypid "
                + "WHERE t.typname = 'tinyint' AND a.attnum > 0 AND NOT a.attisdropped", pg);
            using var r = cmd.ExecuteReader();
            tinyints = [];
            while (r.Read()) tinyints.Add(r.GetString(0));
            return pg;
        }
    }

    // a SQL batch: ALL_HEADERS (its u32 length first), then the text
    void Batch(byte[] d) => Guarded(() => Statements(Encoding.Unicode.GetString(d, BitConverter.ToInt32(d, 0), d.Length - BitConverter.ToInt32(d, 0)), []));

    void Rpc(TdsReader r)
    {
        Guarded(() =>
        {
            r.Skip(r.I32() - 4);   // ALL_HEADERS
            int nameLength = r.U16();
            string proc = nameLength == 0xFFFF ? (r.U16() == 10 ? "sp_executesql" : "?") : r.Chars(nameLength);
            r.Skip(2);
            var ps = new List<Param>();
            while (!r.AtEnd)
            {
                string name = r.Chars(r.Byte());
                r.Byte();   // status
                ps.Add(new(name, r.Value(out var kind), kind));
            }
            if (proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
                Statements((string)ps[0].Value!, ps.Skip(2).ToList());
            else
                Procedure(proc, ps);
        });
    }

    void Guarded(Action run)
    {
        try { run(); }
        catch (Exception e) when (e is not IOException) { Fail(e); }
    }

    void Fail(Exception e)
    {
        // Every error goes out with severity 16, and any exception other than TSqlException,
        // PostgreSQL errors included, gets number 50000; SQL Server sends each error with its own
        // number and severity.
        int number = e is TSqlException t ? t.Number : 50000;
        string msg = e is PostgresException p ? p.MessageText : e.Message;
        Console.WriteLine($"spid {spid}: error {number}: {msg}");
        WriteNotices();
        w.Message(true, number, 16, msg);
        w.Done(TdsWriter.Error, 0, 0);
        w.Flush(true);
    }

    void Statements(string text, List<Param> ps)
    {
        var statements = TSql.Statements(TSql.Lex(text));
        var names = ps.Select(p => p.Name).ToList();
        if (statements.Count == 0) { w.Done(0, 0, 0); w.Flush(true); return; }
        for (int i = 0; i < statements.Count; i++)
        {
            bool last = i == statements.Count - 1;
            // A statement that throws ends the rest of the batch here, because Guarded catches
            // outside this loop; SQL Server goes on with the next statement after a
            // statement-level error.
            if (!BackupRestore(statements[i], last)) Send(Query(TSql.ToPostgres(statements[i], names), ps), last);
        }
        w.Flush(true);
    }

    Result Query(string sql, IList<Param> ps)
    {
        var conn = Pg();
        using var batch = new NpgsqlBatch(conn);
        var bc = new NpgsqlBatchCommand(sql);
        for (int i = 0; i < ps.Count; i++)
        {
            // a string parameter the statement does not use cannot have its type inferred: bind it as text
            var kind = ps[i].Kind == NpgsqlDbType.Unknown && !Regex.IsMatch(sql, $@"\${i + 1}(?!\d)") ? NpgsqlDbType.Text : ps[i].Kind;
            bc.Parameters.Add(new NpgsqlParameter { NpgsqlDbType = kind, Value = ps[i].Value ?? DBNull.Value });
        }
        batch.BatchCommands.Add(bc);
        var cols = new List<Col>();
        var types = new List<string>();
        var rows = new List<object?[]>();
        using (var r = batch.ExecuteReader())
        {
            while (r.Read())
            {
                var v = new object?[r.FieldCount];
                for (int i = 0; i < v.Length; i++)
                {
                    var x = r.IsDBNull(i) ? null : r.GetValue(i);
                    v[i] = x is DateTime { Kind: DateTimeKind.Utc } t ? t.ToLocalTime() : x;
                }
                rows.Add(v);
            }
            var schema = r.GetColumnSchema();
            for (int i = 0; i < r.FieldCount; i++)
            {
                types.Add(r.GetPostgresType(i).InternalName);
                cols.Add(ToCol(r.GetName(i), types[i], schema[i], rows, i));
            }
        }
        return new(cols, rows, types, bc.StatementType, bc.Rows);
    }

    // the TDS type announced for a PostgreSQL result column
    Col ToCol(string name, string type, Npgsql.Schema.NpgsqlDbColumn c, List<object?[]> rows, int i)
    {
        if (name == "?column?") name = "";
        switch (type)
        {
            // A two-byte integer is announced as tinyint only when its column name matches a
            // tinyint column somewhere in the schema; SQL Server reports each column's own type.
            case "int2": return new(name, 0x26, tinyints.Contains(name) ? 1 : 2);
            case "int4" or "oid": return new(name, 0x26, 4);
            case "int8": return new(name, 0x26, 8);
            case "bool": return new(name, 0x68, 1);
            case "float4" or "float8": return new(name, 0x6D, 8);
            case "timestamp" or "timestamptz" or "date": return new(name, 0x6F, 8);
            case "numeric":
                int p = c.NumericPrecision is > 0 and var n ? Math.Min(n, 38) : 38;
                int s = c.NumericPrecision is > 0 ? c.NumericScale ?? 0 : rows.Select(v => v[i] is decimal d ? d.Scale : 0).DefaultIfEmpty(0).Max();
                return new(name, 0x6A, p <= 9 ? 5 : p <= 19 ? 9 : p <= 28 ? 13 : 17, (byte)p, (byte)Math.Min(s, p));
            case "varchar" or "bpchar" when c.ColumnSize is > 0 and <= 4000:
                return new(name, 0xE7, 2 * c.ColumnSize.Value);
            default: return new(name, 0xE7, 0xFFFF);
        }
    }

    void WriteNotices()
    {
        foreach (var n in notices) w.Message(false, 0, 0, n);
        notices.Clear();
    }

    void Send(Result res, bool last)
    {
        WriteNotices();
        if (res.Cols.Count > 0)
        {
            w.ColMetadata(res.Cols);
            foreach (var row in res.Rows) w.Row(res.Cols, row);
        }
        int curcmd = res.Type switch
        {
            StatementType.Select or StatementType.Fetch => 0xC1, StatementType.Insert => 0xC3,
            StatementType.Delete => 0xC4, StatementType.Update => 0xC5, _ => 0,
        };
        w.Done((last ? 0 : TdsWriter.More) | (curcmd != 0 ? TdsWriter.Count : 0), curcmd, res.Cols.Count > 0 ? res.Rows.Count : (long)res.Affected);
    }

    // An RPC by name runs SELECT * FROM <name>(<param> => value, ...) in a transaction. A result of refcursors is sent
    // as one result set per cursor; a single column named rowcount is the procedure's rows affected.
    void Procedure(string name, List<Param> ps)
    {
        // A procedure here is a PostgreSQL function called with named arguments, and no return
        // status or output parameter values come back; SQL Server sends both for an RPC.
        string fn = string.Concat(TSql.Lex(name).Select(t => t.Text)).ToLowerInvariant();
        if (!Regex.IsMatch(fn, @"^[a-z_][\w.]*$") || ps.Any(p => !Regex.IsMatch(p.Name, @"^@\w+$")))
            throw new TSqlException(2812, $"Could not find stored procedure '{name}'.");
        string sql = $"SELECT * FROM {fn}({string.Join(", ", ps.Select((p, i) => $"{p.Name[1..].ToLowerInvariant()} => ${i + 1}"))})";
        using var tx = Pg().BeginTransaction();
        var res = Query(sql, ps);
        if (res.PgTypes is ["refcursor"])
        {
            for (int i = 0; i < res.Rows.Count; i++)
                Send(Query($"FETCH ALL FROM \"{((string)res.Rows[i][0]!).Replace("\"", "\"\"")}\"", []), i == res.Rows.Count - 1);
            if (res.Rows.Count == 0) w.Done(0, 0, 0);
        }
        else if (res.Cols is [{ Name: "rowcount" }] && res.Rows is [var row])
            w.Done(TdsWriter.Count, 0, Convert.ToInt64(row[0] ?? 0));
        else
            Send(res, true);
        tx.Commit();
        w.Flush(true);
    }

    // BACKUP DATABASE db TO DISK = 'file' [WITH ...] / RESTORE DATABASE db FROM DISK = 'file' [WITH ...]; the file is
    // a pg_dump archive. Progress and completion go to the client as INFO messages, as SQL Server sends them.
    bool BackupRestore(List<Tok> statement, bool last)
    {
        var t = statement.Where(x => x.Kind is not (K.Space or K.Comment)).ToList();
        bool backup = TSql.Is(t, 0, "BACKUP");
        if (!(backup || TSql.Is(t, 0, "RESTORE")) || !TSql.Is(t, 1, "DATABASE")) return false;
        string verb = backup ? "BACKUP" : "RESTORE";
        if (t.Count < 7 || t[2].Kind is not (K.Word or K.Name) || !TSql.Is(t, 3, backup ? "TO" : "FROM") || !TSql.Is(t, 4, "DISK")
            || !TSql.Is(t, 5, "=") || t[6].Kind != K.Str || (t.Count > 7 && !TSql.Is(t, 7, "WITH")))
            throw new TSqlException(102, $"Incorrect syntax near '{verb}': expected {verb} DATABASE name {(backup ? "TO" : "FROM")} DISK = 'file' [WITH ...].");
        if (!t[2].Text.Equals(o.Database, StringComparison.OrdinalIgnoreCase))
            throw new TSqlException(911, $"Database '{t[2].Text}' does not exist. Make sure that the name is entered correctly.");
        // Only one DISK device is read, the WITH options are not looked at, and the file is a
        // pg_dump archive; SQL Server takes several devices, honours WITH options and writes its
        // own backup format.
        string file = Path.GetFullPath(t[6].Text[1..^1].Replace("''", "'"));
        var cs = new NpgsqlConnectionStringBuilder(o.Pg);
        string[] connect = ["-h", cs.Host!, "-p", cs.Port.ToString(), "-U", cs.Username!];
        var clock = Stopwatch.StartNew();
        if (backup)
        {
            if (!Directory.Exists(Path.GetDirectoryName(file)))
                throw new TSqlException(3201, $"Cannot open backup device '{file}'. Operating system error 3(The system cannot find the path specified.).");
            using var count = new NpgsqlCommand("SELECT count(*) FROM pg_class c JOIN pg_namespace n ON n.oid = c.relnamespace "
                + "WHERE c.relkind = 'r' AND n.nspname NOT IN ('pg_catalog', 'information_schema', 'pg_toast')", Pg());
            int tables = Convert.ToInt32(count.ExecuteScalar());
            Tool("pg_dump", [.. connect, "-Fc", "-v", "-f", file, cs.Database!], "dumping contents of table", tables, verb);
        }
        else
        {
            if (!File.Exists(file))
                throw new TSqlException(3201, $"Cannot open backup device '{file}'. Operating system error 2(The system cannot find the file specified.).");
            var list = Process.Start(new ProcessStartInfo(Path.Combine(o.PgBin, "pg_restore"), ["-l", file]) { RedirectStandardOutput = true, RedirectStandardError = true })!;
            string toc = list.StandardOutput.ReadToEnd();
            list.WaitForExit();
            if (list.ExitCode != 0)
                throw new TSqlException(3241, $"The media family on device '{file}' is incorrectly formed. SQL Server cannot process this media family.");
            int tables = Regex.Matches(toc, " TABLE DATA ").Count;
            lock (RestoreLock)
            {
                generation++;
                pg?.Dispose();
                using (var m = new NpgsqlConnection(new NpgsqlConnectionStringBuilder(o.Pg) { Pooling = false, Database = "postgres" }.ConnectionString))
                {
                    m.Open();
                    // The database is dropped WITH (FORCE), so other connections to it are cut;
                    // SQL Server refuses a restore while others are using the database.
                    new NpgsqlCommand($"DROP DATABASE IF EXISTS \"{cs.Database}\" WITH (FORCE)", m).ExecuteNonQuery();
                    new NpgsqlCommand($"CREATE DATABASE \"{cs.Database}\"", m).ExecuteNonQuery();
                }
                Tool("pg_restore", [.. connect, "-d", cs.Database!, "-v", "-e", file], "processing data for table", tables, verb);
            }
        }
        // The page count is the file size divided by 8192, plus one, not the pages actually read
        // or written as SQL Server reports; a 100000-byte file gives 12 + 1 = 13 pages.
        long pages = new FileInfo(file).Length / 8192 + 1;
        double seconds = Math.Max(clock.Elapsed.TotalSeconds, 0.001);
        w.Message(false, 3014, 0, string.Format(System.Globalization.CultureInfo.InvariantCulture,
            "{0} DATABASE successfully processed {1} pages in {2:0.000} seconds ({3:0.000} MB/sec).", verb, pages, seconds, pages / 128.0 / seconds));
        w.Done(last ? 0 : TdsWriter.More, 0, 0);
        return true;
    }

    // Runs pg_dump/pg_restore; each verbose line with `marker` is one table done, reported as "N percent processed."
    void Tool(string tool, string[] args, string marker, int tables, string verb)
    {
        var proc = Process.Start(new ProcessStartInfo(Path.Combine(o.PgBin, tool), args) { RedirectStandardError = true })!;
        var errors = new List<string>();
        int done = 0, reported = 0;
        void Report(int percent)
        {
            for (; reported + 10 <= percent; reported += 10) w.Message(false, 3211, 0, $"{reported + 10} percent processed.");
            w.Flush(false);
        }
        for (string? line; (line = proc.StandardError.ReadLine()) != null;)
        {
            if (line.Contains(marker)) Report(++done * 100 / Math.Max(tables, 1));
            else if (line.Contains("error")) errors.Add(line);
        }
        proc.WaitForExit();
        if (proc.ExitCode != 0)
            throw new TSqlException(3013, $"{verb} DATABASE is terminating abnormally. {string.Join(" ", errors)}");
        Report(100);
    }
}
