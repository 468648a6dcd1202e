// Stand-in for SQL Server holding the SYRARO database: the TDS 7.4 packets and tokens it reads and writes.
using System.Buffers.Binary;
using System.Numerics;
using System.Text;
using NpgsqlTypes;

namespace SqlServerStandIn;

// A result column as announced in COLMETADATA: Type is the nullable TDS type (INTN 0x26, BITN 0x68, FLTN 0x6D,
// DECIMALN 0x6A, DATETIMN 0x6F, NVARCHAR 0xE7); Len its length (0xFFFF: nvarchar(max)).
record Col(string Name, byte Type, int Len, byte Prec = 0, byte Scale = 0);

/// <summary>
/// TdsWriter collects a reply's tokens in a memory buffer, and Flush cuts that buffer into reply
/// packets of at most PacketSize bytes, each header carrying Spid. TdsReader.ReadMessage joins a
/// client's packets up to the one marked end-of-message. A TdsReader over that message's bytes then
/// decodes RPC parameters into .NET values and the PostgreSQL types they are bound as.
/// </summary>
class TdsWriter(Stream stream)
{
    /// <summary>
    /// Every nvarchar column and the collation ENVCHANGE carry this one fixed collation, whereas
    /// SQL Server sends each column's own collation and the database's collation.
    /// </summary>
    static readonly byte[] Collation = [0x09, 0x04, 0xD0, 0x00, 0x34];   // SQL_Latin1_General_CP1_CI_AS
    readonly MemoryStream buf = new();
    public int PacketSize = 4096;
    public ushort Spid;

    public void Byte(int b) => buf.WriteByte((byte)b);
    public void U16(int v) { Span<byte> b = stackalloc byte[2]; BinaryPrimitives.WriteUInt16LittleEndian(b, (ushort)v); buf.Write(b); }
    public void I32(int v) { Span<byte> b = stackalloc byte[4]; BinaryPrimitives.WriteInt32LittleEndian(b, v); buf.Write(b); }
    public void I64(long v) { Span<byte> b = stackalloc byte[8]; BinaryPrimitives.WriteInt64LittleEndian(b, v); buf.Write(b); }
    public void Bytes(ReadOnlySpan<byte> b) => buf.Write(b);
    void BVarChar(string s) { Byte(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
    void UsVarChar(string s) { U16(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

    // Sends what is buffered as packets of type 4 (reply); eom marks the last packet of the reply.
    public void Flush(bool eom)
    {
        var data = buf.ToArray();
        buf.SetLength(0);
        if (data.Length == 0 && !eom) return;
        int max = PacketSize - 8, off = 0;
        do
        {
            int n = Math.Min(max, data.Length - off);
            bool last = off + n == data.Length;
            var head = new byte[] { 4, (byte)(last && eom ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), (byte)(Spid >> 8), (byte)Spid, 1, 0 };
            stream.Write(head);
            stream.Write(data, off, n);
            off += n;
        } while (off < data.Length);
        stream.Flush();
    }

    public void EnvChange(int type, string value, string old)
    {
        Byte(0xE3);
        U16(3 + 2 * (value.Length + old.Length));
        Byte(type);
        BVarChar(value);
        BVarChar(old);
    }

    public void EnvCollation() { Byte(0xE3); U16(8); Byte(7); Byte(5); Bytes(Collation); Byte(0); }

    // INFO (0xAB, class 0) or ERROR (0xAA)
    public void Message(bool error, int number, int cls, string msg, string server = "SYRARO", int line = 1)
    {
        Byte(error ? 0xAA : 0xAB);
        U16(4 + 1 + 1 + 2 + 2 * msg.Length + 1 + 2 * server.Length + 1 + 4);
        I32(number);
        // The state is always 1 and the procedure name below always empty, whereas SQL Server
        // sends each message's own state and the procedure that raised it.
        Byte(1);
        Byte(cls);
        UsVarChar(msg);
        BVarChar(server);
        BVarChar("");
        I32(line);
    }

    public void LoginAck()
    {
        const string prog = "Microsoft SQL Server";
        Byte(0xAD);
        U16(1 + 4 + 1 + 2 * prog.Length + 4);
        Byte(1);
        Bytes([0x74, 0x00, 0x00, 0x04]);
        BVarChar(prog);
        Bytes([10, 50, 0x17, 0x70]);   // 10.50.6000, SQL Server 2008 R2
    }

    public const int More = 0x01, Error = 0x02, Count = 0x10, Attention = 0x20;

    public void Done(int status, int curcmd, long rows) { Byte(0xFD); U16(status); U16(curcmd); I64(rows); }

    public void ColMetadata(IList<Col> cols)
    {
        Byte(0x81);
        U16(cols.Count);
        foreach (var c in cols)
        {
            // Every column goes out with user type 0 and only the nullable flag, whereas SQL
            // Server marks NOT NULL, identity and other column properties as they are.
            I32(0);
            U16(0x0001);   // nullable
            Byte(c.Type);
            switch (c.Type)
            {
                case 0x6A: Byte(c.Len); Byte(c.Prec); Byte(c.Scale); break;
                case 0xE7: U16(c.Len); Bytes(Collation); break;
                default: Byte(c.Len); break;
            }
            BVarChar(c.Name);
        }
    }

    public void Row(IList<Col> cols, object?[] values)
    {
        Byte(0xD1);
        for (int i = 0; i < cols.Count; i++)
        {
            var c = cols[i];
            var v = values[i];
            if (c.Type == 0xE7) { NVarChar(c, v == null ? null : Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture)); continue; }
            if (v == null) { Byte(0); continue; }
            switch (c.Type)
            {
                case 0x26:
                    long n = Convert.ToInt64(v);
                    Byte(c.Len);
                    if (c.Len == 1) Byte((byte)n); else if (c.Len == 2) U16((short)n); else if (c.Len == 4) I32((int)n); else I64(n);
                    break;
                case 0x68: Byte(1); Byte((bool)v ? 1 : 0); break;
                case 0x6D: Byte(8); I64(BitConverter.DoubleToInt64Bits(Convert.ToDouble(v))); break;
                case 0x6A: Decimal(c, Convert.ToDecimal(v)); break;
                case 0x6F: DateTime(v is DateOnly d ? d.ToDateTime(TimeOnly.MinValue) : (DateTime)v); break;
            }
        }
    }

    void NVarChar(Col c, string? s)
    {
        if (c.Len != 0xFFFF) { if (s == null) U16(0xFFFF); else { U16(2 * s.Length); Bytes(Encoding.Unicode.GetBytes(s)); } return; }
        if (s == null) { I64(-1); return; }   // PLP NULL
        I64(2 * s.Length);
        if (s.Length > 0) { I32(2 * s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
        I32(0);
    }

    // the value scaled to the column's scale, as sign byte + little-endian magnitude
    void Decimal(Col c, decimal v)
    {
        var bits = decimal.GetBits(v);
        var mantissa = new BigInteger((uint)bits[0]) | (new BigInteger((uint)bits[1]) << 32) | (new BigInteger((uint)bits[2]) << 64);
        int scale = (bits[3] >> 16) & 0xFF;
        mantissa = c.Scale >= scale ? mantissa * BigInteger.Pow(10, c.Scale - scale)
            : BigInteger.Divide(mantissa + BigInteger.Pow(10, scale - c.Scale) / 2, BigInteger.Pow(10, scale - c.Scale));
        Byte(c.Len);
        Byte(v < 0 ? 0 : 1);
        var mag = new byte[c.Len - 1];
        mantissa.TryWriteBytes(mag, out _, isUnsigned: true);
        Bytes(mag);
    }

    // days since 1900-01-01 and 1/300 seconds since midnight
    void DateTime(DateTime t)
    {
        int days = (int)(t.Date - new DateTime(1900, 1, 1)).TotalDays;
        long ticks = (long)Math.Round(t.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond);
        if (ticks >= 300L * 86400) { days++; ticks = 0; }
        Byte(8);
        I32(days);
        I32((int)ticks);
    }
}

// Reads a client message (packets up to the one with EOM) and decodes RPC parameter values.
class TdsReader(Stream stream)
{
    // null when the client has closed the connection
    public static (byte Type, byte[] Data)? ReadMessage(Stream stream)
    {
        var data = new MemoryStream();
        var head = new byte[8];
        try
        {
            while (true)
            {
                stream.ReadExactly(head);
                var body = new byte[((head[2] << 8) | head[3]) - 8];
                stream.ReadExactly(body);
                data.Write(body);
                if ((head[1] & 1) != 0) return (head[0], data.ToArray());
            }
        }
        catch (Exception e) when (e is EndOfStreamException or IOException) { return null; }
    }

    readonly BinaryReader r = new(stream, Encoding.Unicode);
    public bool AtEnd => stream.Position >= stream.Length;
    public byte Byte() => r.ReadByte();
    public int U16() => r.ReadUInt16();
    public int I32() => r.ReadInt32();
    public string Chars(int n) => Encoding.Unicode.GetString(r.ReadBytes(2 * n));
    public void Skip(int n) => r.ReadBytes(n);

    // One TYPE_INFO and value; kind is how the value is bound for PostgreSQL (Unknown for strings: PostgreSQL infers
    // the type from where the parameter stands, e.g. a datetime column).
    public object? Value(out NpgsqlDbType kind)
    {
        byte type = Byte();
        switch (type)
        {
            case 0x26:
            {
                int max = Byte(), len = Byte();
                kind = max <= 2 ? NpgsqlDbType.Smallint : max == 4 ? NpgsqlDbType.Integer : NpgsqlDbType.Bigint;
                return len switch { 0 => null, 1 => (short)Byte(), 2 => r.ReadInt16(), 4 => r.ReadInt32(), _ => r.ReadInt64() };
            }
            case 0x68:
                Byte();
                kind = NpgsqlDbType.Boolean;
                return Byte() == 0 ? null : (object)(Byte() != 0);
            case 0x6D:
            {
                Byte();
                int len = Byte();
                kind = NpgsqlDbType.Double;
                return len switch { 0 => null, 4 => (double)r.ReadSingle(), _ => r.ReadDouble() };
            }
            case 0x6A or 0x6C:
            {
                Byte(); Byte();
                int scale = Byte(), len = Byte();
                kind = NpgsqlDbType.Numeric;
                if (len == 0) return null;
                bool positive = Byte() == 1;
                var mag = new BigInteger(r.ReadBytes(len - 1), isUnsigned: true);
                var v = (decimal)mag / (decimal)BigInteger.Pow(10, scale);
                return positive ? v : -v;
            }
            case 0x6F:
            {
                Byte();
                int len = Byte();
                kind = NpgsqlDbType.Timestamp;
                if (len == 0) return null;
                if (len == 4) return new DateTime(1900, 1, 1).AddDays(r.ReadUInt16()).AddMinutes(r.ReadUInt16());
                int days = r.ReadInt32();
                uint ticks = r.ReadUInt32();
                return new DateTime(1900, 1, 1).AddDays(days).AddTicks((long)Math.Round(ticks * (double)TimeSpan.TicksPerSecond / 300));
            }
            case 0x2A or 0x28:
            {
                int scale = type == 0x2A ? Byte() : 0, len = Byte();
                kind = type == 0x2A ? NpgsqlDbType.Timestamp : NpgsqlDbType.Date;
                if (len == 0) return null;
                long time = 0;
                for (int i = 0; i < len - 3; i++) time |= (long)Byte() << (8 * i);
                int date = Byte() | (Byte() << 8) | (Byte() << 16);
                return new DateTime(1, 1, 1).AddDays(date).AddTicks(time * (long)Math.Pow(10, 7 - scale));
            }
            case 0xE7 or 0xEF or 0xA7 or 0xAF:
            {
                int max = U16();
                Skip(5);
                var enc = type is 0xE7 or 0xEF ? Encoding.Unicode : Encoding.Latin1;
                kind = NpgsqlDbType.Unknown;
                if (max != 0xFFFF) { int len = U16(); return len == 0xFFFF ? null : enc.GetString(r.ReadBytes(len)); }
                if (r.ReadUInt64() == ulong.MaxValue) return null;
                var text = new MemoryStream();
                for (int chunk; (chunk = r.ReadInt32()) != 0;) text.Write(r.ReadBytes(chunk));
                return enc.GetString(text.ToArray());
            }
            case 0x63:   // ntext: what the client sends for a statement text over 4000 characters
            {
                I32();
                Skip(5);
                kind = NpgsqlDbType.Unknown;
                int len = I32();
                return len == -1 ? null : Encoding.Unicode.GetString(r.ReadBytes(len));
            }
            default:
                // Parameter types outside this switch, such as uniqueidentifier, money or
                // varbinary, end in error 8016 here, whereas SQL Server accepts them as RPC
                // parameters.
                throw new TSqlException(8016, $"The parameter type 0x{type:X2} is not supported by this stand-in.");
        }
    }
}
