// SqlServer stand-in: part of the stand-in for Microsoft SQL Server, used to run the Marry site here.
// One TDS client connection: PRELOGIN, LOGIN7, SQL batches, RPC sp_executesql, attention, connection reset.
// Each connection has its own SQLite connection to the shared database file.
using System.Buffers.Binary;
using System.Globalization;
using System.Net.Sockets;
using System.Numerics;
using System.Text;
using Microsoft.Data.Sqlite;
using SQLitePCL;

namespace SqlServerStandIn;

enum CT { Int1, Int2, Int4, Int8, Bit, Flt4, Flt8, DateTime, Decimal, NVarChar, NVarCharMax }

sealed class Col { public string Name; public CT Type; public byte Scale; }

/// <summary>Builds the tokens of one server response.</summary>
sealed class TdsWriter
{
    // SQL_Latin1_General_CP1_CI_AS: LCID 0x409, ignore case/kana/width, sort id 52 (code page 1252).
    public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    readonly MemoryStream m = new();
    public void U8(int v) => m.WriteByte((byte)v);
    public void U16(int v) { U8(v); U8(v >> 8); }
    public void U32(long v) { Span<byte> b = stackalloc byte[4]; BinaryPrimitives.WriteUInt32LittleEndian(b, (uint)v); m.Write(b); }
    public void U64(ulong v) { Span<byte> b = stackalloc byte[8]; BinaryPrimitives.WriteUInt64LittleEndian(b, v); m.Write(b); }
    public void Bytes(byte[] b) => m.Write(b);
    public void BVarChar(string s) { U8(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
    public byte[] ToArray() => m.ToArray();

    public void Done(int token, int status, int curCmd, long count) { U8(token); U16(status); U16(curCmd); U64((ulong)count); }

    public void EnvChange(int type, string nv, string ov)
    {
        var n = Encoding.Unicode.GetBytes(nv); var o = Encoding.Unicode.GetBytes(ov);
        U8(0xE3); U16(3 + n.Length + o.Length); U8(type); U8(nv.Length); Bytes(n); U8(ov.Length); Bytes(o);
    }

    public void Error(int number, string msg)
    {
        var text = Encoding.Unicode.GetBytes(msg); var server = Encoding.Unicode.GetBytes("SqlServerStandIn");
        U8(0xAA); U16(4 + 1 + 1 + 2 + text.Length + 1 + server.Length + 1 + 4);
        U32(number); U8(1); U8(16); U16(msg.Length); Bytes(text); U8(server.Length / 2); Bytes(server); U8(0); U32(1);
    }

    public void ColMetadata(List<Col> cols)
    {
        U8(0x81); U16(cols.Count);
        foreach (var c in cols)
        {
            U32(0); U16(0x0009); // user type; flags: nullable, updatable unknown
            switch (c.Type)
            {
                case CT.Int1: U8(0x26); U8(1); break;
                case CT.Int2: U8(0x26); U8(2); break;
                case CT.Int4: U8(0x26); U8(4); break;
                case CT.Int8: U8(0x26); U8(8); break;
                case CT.Bit: U8(0x68); U8(1); break;
                case CT.Flt4: U8(0x6D); U8(4); break;
                case CT.Flt8: U8(0x6D); U8(8); break;
                case CT.DateTime: U8(0x6F); U8(8); break;
                case CT.Decimal: U8(0x6A); U8(17); U8(38); U8(c.Scale); break;
                case CT.NVarChar: U8(0xE7); U16(8000); Bytes(Collation); break;
                case CT.NVarCharMax: U8(0xE7); U16(0xFFFF); Bytes(Collation); break;
            }
            BVarChar(c.Name.Length > 128 ? c.Name[..128] : c.Name);
        }
    }

    /// <summary>Writes one value; v is already converted (Values.Convert) or null.</summary>
    public void Value(Col c, object v)
    {
        switch (c.Type)
        {
            case CT.Int1: case CT.Int2: case CT.Int4: case CT.Int8:
                {
                    if (v == null) { U8(0); break; }
                    long l = (long)v; int n = c.Type switch { CT.Int1 => 1, CT.Int2 => 2, CT.Int4 => 4, _ => 8 };
                    U8(n); for (int i = 0; i < n; i++) U8((int)(l >> (8 * i)));
                    break;
                }
            case CT.Bit: if (v == null) U8(0); else { U8(1); U8((bool)v ? 1 : 0); } break;
            case CT.Flt4: if (v == null) U8(0); else { U8(4); U32(BitConverter.SingleToUInt32Bits((float)(double)v)); } break;
            case CT.Flt8: if (v == null) U8(0); else { U8(8); U64(BitConverter.DoubleToUInt64Bits((double)v)); } break;
            case CT.DateTime:
                {
                    if (v == null) { U8(0); break; }
                    var d = (DateTime)v; var epoch = new DateTime(1900, 1, 1);
                    int days = (int)Math.Floor((d.Date - epoch).TotalDays);
                    long t = (long)Math.Round(d.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond);
                    if (t >= 300L * 86400) { days++; t = 0; }
                    U8(8); U32(days); U32(t);
                    break;
                }
            case CT.Decimal:
                {
                    if (v == null) { U8(0); break; }
                    var d = Math.Round((decimal)v, c.Scale);
                    var big = new BigInteger(Math.Abs(d) * (decimal)Math.Pow(10, c.Scale));
                    var b = new byte[16]; big.ToByteArray(isUnsigned: true).AsSpan(0, Math.Min(16, big.GetByteCount(true))).CopyTo(b);
                    U8(17); U8(d < 0 ? 0 : 1); Bytes(b);
                    break;
                }
            case CT.NVarChar:
                if (v == null) U16(0xFFFF); else { var b = Encoding.Unicode.GetBytes((string)v); U16(b.Length); Bytes(b); }
                break;
            case CT.NVarCharMax:
                {
                    if (v == null) { U64(ulong.MaxValue); break; }
                    var b = Encoding.Unicode.GetBytes((string)v);
                    U64((ulong)b.Length);
                    if (b.Length > 0) { U32(b.Length); Bytes(b); }
                    U32(0);
                    break;
                }
        }
    }
}

sealed class Session
{
    readonly NetworkStream net; readonly string dbPath; readonly int id;
    SqliteConnection conn; sqlite3 db;
    int packetSize = 4096, nextPacketSize; byte packetId;
    static readonly bool Log = Environment.GetEnvironmentVariable("SQLSERVER_STANDIN_LOG") == "1";

    public Session(Socket s, string dbPath, int id) { net = new NetworkStream(s, true); this.dbPath = dbPath; this.id = id; }

    public void Run()
    {
        try
        {
            while (true)
            {
                var msg = Read(out int type, out int status);
                if (msg == null) break;
                var w = new TdsWriter();
                if ((status & 0x18) != 0) { w.U8(0xE3); w.U16(3); w.U8(18); w.U8(0); w.U8(0); } // reset connection: ack
                try
                {
                    switch (type)
                    {
                        case 0x12: PreLogin(w); break;
                        case 0x10: Login(msg, w); break;
                        case 0x01: Batch(msg, w); break;
                        case 0x03: Rpc(msg, w); break;
                        case 0x06: w.Done(0xFD, 0x20, 0, 0); break; // attention: requests run to the end before we read it
                        default: throw new NotSupportedException("TDS packet type " + type);
                    }
                }
                catch (Exception e) when (e is not IOException)
                {
                    Console.Error.WriteLine($"SqlServer stand-in: connection {id}: {e.Message}");
                    w = new TdsWriter(); w.Error(50000, e.Message); w.Done(0xFD, 0x02, 0, 0);
                }
                Send(w.ToArray());
                if (nextPacketSize != 0) { packetSize = nextPacketSize; nextPacketSize = 0; }
            }
        }
        catch (IOException) { }
        catch (SocketException) { }
        catch (Exception e) { Console.Error.WriteLine($"SqlServer stand-in: connection {id}: {e}"); }
        finally { conn?.Dispose(); net.Dispose(); }
    }

    byte[] Read(out int type, out int status)
    {
        type = 0; status = 0;
        var body = new MemoryStream(); var h = new byte[8]; bool first = true;
        while (true)
        {
            if (!ReadFull(h)) return null;
            if (first) { type = h[0]; status = h[1]; first = false; }
            int len = (h[2] << 8) | h[3];
            var b = new byte[len - 8];
            if (!ReadFull(b)) return null;
            body.Write(b);
            if ((h[1] & 1) != 0) return body.ToArray();
        }
    }

    bool ReadFull(byte[] b)
    {
        int o = 0;
        while (o < b.Length) { int n = net.Read(b, o, b.Length - o); if (n <= 0) return false; o += n; }
        return true;
    }

    void Send(byte[] data)
    {
        int max = packetSize - 8, o = 0;
        do
        {
            int n = Math.Min(max, data.Length - o);
            var p = new byte[n + 8];
            p[0] = 4; p[1] = (byte)(o + n >= data.Length ? 1 : 0); p[2] = (byte)((n + 8) >> 8); p[3] = (byte)(n + 8);
            p[4] = (byte)(id >> 8); p[5] = (byte)id; p[6] = ++packetId; p[7] = 0;
            Array.Copy(data, o, p, 8, n);
            net.Write(p);
            o += n;
        } while (o < data.Length);
    }

    void PreLogin(TdsWriter w)
    {
        // options: VERSION(6), ENCRYPTION(1)=ENCRYPT_NOT_SUP, INSTOPT(1), THREADID(0), MARS(1)
        byte[][] vals = { new byte[] { 11, 0, 0x0C, 0x38, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, Array.Empty<byte>(), new byte[] { 0 } };
        int off = vals.Length * 5 + 1;
        for (int i = 0; i < vals.Length; i++) { w.U8(i); w.U8(off >> 8); w.U8(off); w.U8(vals[i].Length >> 8); w.U8(vals[i].Length); off += vals[i].Length; }
        w.U8(0xFF);
        foreach (var v in vals) w.Bytes(v);
    }

    void Login(byte[] m, TdsWriter w)
    {
        int ps = BitConverter.ToInt32(m, 8);
        string database = Str(m, BitConverter.ToUInt16(m, 68), BitConverter.ToUInt16(m, 70));
        if (database.Length == 0) database = "marry";
        conn = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = dbPath, Pooling = false }.ToString());
        conn.Open();
        db = conn.Handle;
        raw.sqlite3_busy_timeout(db, 30000);
        w.EnvChange(1, database, "master");
        w.U8(0xE3); w.U16(3 + TdsWriter.Collation.Length); w.U8(7); w.U8(TdsWriter.Collation.Length); w.Bytes(TdsWriter.Collation); w.U8(0);
        // LOGINACK: interface 1 (T-SQL), TDS 7.4, program name, version 11.0
        var prog = "Microsoft SQL Server";
        w.U8(0xAD); w.U16(1 + 4 + 1 + prog.Length * 2 + 4); w.U8(1);
        w.U8(0x74); w.U8(0); w.U8(0); w.U8(4);
        w.BVarChar(prog); w.U8(11); w.U8(0); w.U8(0x0C); w.U8(0x38);
        int newSize = ps >= 512 && ps <= 32767 ? ps : 4096;
        w.EnvChange(4, newSize.ToString(), packetSize.ToString());
        w.Done(0xFD, 0, 0, 0);
        nextPacketSize = newSize; // takes effect after this response
    }

    static string Str(byte[] m, int off, int chars) => Encoding.Unicode.GetString(m, off, chars * 2);

    static int SkipHeaders(byte[] m)
    {
        if (m.Length >= 4) { int total = BitConverter.ToInt32(m, 0); if (total >= 4 && total <= m.Length) return total; }
        return 0;
    }

    void Batch(byte[] m, TdsWriter w)
    {
        int o = SkipHeaders(m);
        Execute(Encoding.Unicode.GetString(m, o, m.Length - o), new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase), w, false);
    }

    void Rpc(byte[] m, TdsWriter w)
    {
        var r = new TdsReader(m, SkipHeaders(m));
        string proc;
        int nameLen = r.U16();
        if (nameLen == 0xFFFF) { int pid = r.U16(); proc = pid == 10 ? "sp_executesql" : "procid " + pid; }
        else proc = r.Chars(nameLen);
        r.U16(); // option flags
        var args = new List<(string name, object value)>();
        while (!r.End && r.Peek() != 0x80 && r.Peek() != 0xFF)
        {
            string name = r.Chars(r.U8());
            r.U8(); // status flags
            args.Add((name, r.Param()));
        }
        if (!proc.EndsWith("sp_executesql", StringComparison.OrdinalIgnoreCase) || args.Count == 0)
        {
            w.Error(2812, $"Could not find stored procedure '{proc}'."); w.Done(0xFE, 0x02, 0, 0); return;
        }
        var pars = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        for (int i = 2; i < args.Count; i++) pars[args[i].name] = args[i].value;
        Execute(args[0].value as string ?? "", pars, w, true);
    }

    void Execute(string tsql, Dictionary<string, object> pars, TdsWriter w, bool rpc)
    {
        int doneTok = rpc ? 0xFF : 0xFD;
        (int status, int cmd, long count)? pending = null;
        void Flush(bool more) { if (pending is var (s, c, n)) w.Done(doneTok, s | (more ? 1 : 0), c, n); pending = null; }
        try
        {
            if (Log) Console.Error.WriteLine($"[{id}] {tsql}");
            foreach (var st in Rewriter.Split(tsql))
            {
                if (Log) Console.Error.WriteLine($"[{id}]   -> {st.Sql}");
                Flush(true);
                pending = Run(st.Sql, pars, w);
            }
            if (rpc) { Flush(true); w.U8(0x79); w.U32(0); w.Done(0xFE, 0, 0, 0); }
            else if (pending == null) w.Done(0xFD, 0, 0, 0);
            else Flush(false);
        }
        catch (Exception e)
        {
            Flush(true);
            int num = e is SqlError se ? se.Number : 50000;
            Console.Error.WriteLine($"SqlServer stand-in: error {num}: {e.Message}\n  in: {tsql}");
            w.Error(num, e.Message);
            w.Done(rpc ? 0xFE : 0xFD, 0x02, 0, 0);
        }
    }

    sealed class SqlError : Exception { public int Number; public SqlError(int n, string m) : base(m) { Number = n; } }

    static int ErrorNumber(string msg) =>
        msg.Contains("no such table") ? 208 : msg.Contains("no such column") ? 207 : msg.Contains("syntax error") ? 102 :
        msg.Contains("UNIQUE constraint") ? 2627 : msg.Contains("NOT NULL constraint") ? 515 : 50000;

    SqlError Fail(string sql) { var msg = raw.sqlite3_errmsg(db).utf8_to_string(); return new SqlError(ErrorNumber(msg), msg + " [SQL: " + sql + "]"); }

    /// <summary>Runs one statement, writes its result set; returns its DONE (status, curcmd, count).</summary>
    (int, int, long) Run(string sql, Dictionary<string, object> pars, TdsWriter w)
    {
        if (raw.sqlite3_prepare_v2(db, sql, out sqlite3_stmt stmt, out string tail) != raw.SQLITE_OK) throw Fail(sql);
        using (stmt)
        {
            if (stmt == null || stmt.IsInvalid) return (0, 0, 0);
            for (int i = 1; i <= raw.sqlite3_bind_parameter_count(stmt); i++)
            {
                string name = raw.sqlite3_bind_parameter_name(stmt, i).utf8_to_string();
                if (name == null || !pars.TryGetValue(name, out var v)) throw new SqlError(137, $"Must declare the scalar variable \"{name}\".");
                Bind(stmt, i, v);
            }
            int ncol = raw.sqlite3_column_count(stmt);
            var rows = new List<object[]>();
            int rc;
            while ((rc = raw.sqlite3_step(stmt)) == raw.SQLITE_ROW)
            {
                var row = new object[ncol];
                for (int c = 0; c < ncol; c++)
                    row[c] = raw.sqlite3_column_type(stmt, c) switch
                    {
                        raw.SQLITE_INTEGER => raw.sqlite3_column_int64(stmt, c),
                        raw.SQLITE_FLOAT => raw.sqlite3_column_double(stmt, c),
                        raw.SQLITE_TEXT => raw.sqlite3_column_text(stmt, c).utf8_to_string(),
                        _ => null,
                    };
                rows.Add(row);
            }
            if (rc != raw.SQLITE_DONE && rc != raw.SQLITE_ROW) throw Fail(sql);
            if (ncol == 0)
            {
                string verb = sql.TrimStart().Split(' ', '\n', '\t', '\r')[0].ToLowerInvariant();
                int cmd = verb switch { "insert" => 0xC3, "delete" => 0xC4, "update" => 0xC5, _ => 0 };
                return (cmd == 0 ? 0 : 0x10, cmd, cmd == 0 ? 0 : raw.sqlite3_changes(db));
            }
            var cols = new List<Col>();
            for (int c = 0; c < ncol; c++)
                cols.Add(Values.Describe(raw.sqlite3_column_name(stmt, c).utf8_to_string() ?? "", raw.sqlite3_column_decltype(stmt, c).utf8_to_string(), rows, c));
            w.ColMetadata(cols);
            foreach (var row in rows)
            {
                w.U8(0xD1);
                for (int c = 0; c < ncol; c++) w.Value(cols[c], Values.Convert(cols[c].Type, row[c]));
            }
            return (0x10, 0xC1, rows.Count);
        }
    }

    static void Bind(sqlite3_stmt s, int i, object v)
    {
        switch (v)
        {
            case null: raw.sqlite3_bind_null(s, i); break;
            case long l: raw.sqlite3_bind_int64(s, i, l); break;
            case bool b: raw.sqlite3_bind_int64(s, i, b ? 1 : 0); break;
            case double d: raw.sqlite3_bind_double(s, i, d); break;
            case decimal m: if (m == decimal.Truncate(m) && Math.Abs(m) < long.MaxValue) raw.sqlite3_bind_int64(s, i, (long)m); else raw.sqlite3_bind_double(s, i, (double)m); break;
            case DateTime t: raw.sqlite3_bind_text(s, i, Values.FormatDate(t)); break;
            default: raw.sqlite3_bind_text(s, i, System.Convert.ToString(v, CultureInfo.InvariantCulture)); break;
        }
    }
}

/// <summary>Reads RPC parameters (TYPE_INFO + value) into .NET values.</summary>
sealed class TdsReader
{
    readonly byte[] m; int p;
    public TdsReader(byte[] m, int p) { this.m = m; this.p = p; }
    public bool End => p >= m.Length;
    public int Peek() => m[p];
    public int U8() => m[p++];
    public int U16() { int v = BitConverter.ToUInt16(m, p); p += 2; return v; }
    public uint U32() { uint v = BitConverter.ToUInt32(m, p); p += 4; return v; }
    public ulong U64() { ulong v = BitConverter.ToUInt64(m, p); p += 8; return v; }
    public byte[] Take(int n) { var b = m.AsSpan(p, n).ToArray(); p += n; return b; }
    public string Chars(int n) { var s = Encoding.Unicode.GetString(m, p, n * 2); p += n * 2; return s; }

    static readonly DateTime Epoch1900 = new(1900, 1, 1);

    public object Param()
    {
        int type = U8();
        switch (type)
        {
            case 0x1F: return null;
            case 0x30: return (long)U8();
            case 0x32: return U8() != 0;
            case 0x34: return (long)(short)U16();
            case 0x38: return (long)(int)U32();
            case 0x7F: return (long)U64();
            case 0x3B: return (double)BitConverter.UInt32BitsToSingle(U32());
            case 0x3E: return BitConverter.UInt64BitsToDouble(U64());
            case 0x3D: return DateTime8();
        }
        switch (type)
        {
            case 0x26: case 0x68: case 0x6D: case 0x6F:
                {
                    U8(); int len = U8();
                    if (len == 0) return null;
                    return type switch
                    {
                        0x26 => len switch { 1 => (long)U8(), 2 => (long)(short)U16(), 4 => (long)(int)U32(), _ => (long)U64() },
                        0x68 => U8() != 0,
                        0x6D => len == 4 ? (double)BitConverter.UInt32BitsToSingle(U32()) : BitConverter.UInt64BitsToDouble(U64()),
                        _ => DateTime8(),
                    };
                }
            case 0x6A: case 0x6C:
                {
                    U8(); U8(); int scale = U8(); int len = U8();
                    if (len == 0) return null;
                    int sign = U8();
                    var mag = new BigInteger(Take(len - 1), isUnsigned: true);
                    var d = (decimal)mag / (decimal)BigInteger.Pow(10, scale);
                    return sign == 0 ? -d : d;
                }
            case 0xE7: case 0xEF: case 0xA7: case 0xAF:
                {
                    int max = U16();
                    Take(5);
                    byte[] b;
                    if (max == 0xFFFF) b = Plp();
                    else { int len = U16(); b = len == 0xFFFF ? null : Take(len); }
                    if (b == null) return null;
                    return type is 0xE7 or 0xEF ? Encoding.Unicode.GetString(b) : Encoding.Latin1.GetString(b);
                }
        }
        throw new NotSupportedException($"parameter type 0x{type:X2}");
    }

    byte[] Plp()
    {
        ulong total = U64();
        if (total == ulong.MaxValue) return null;
        var ms = new MemoryStream();
        while (true) { int n = (int)U32(); if (n == 0) break; ms.Write(Take(n)); }
        return ms.ToArray();
    }

    DateTime DateTime8() { int days = (int)U32(); uint t = U32(); return Epoch1900.AddDays(days).AddMilliseconds(Math.Round(t * 10 / 3.0)); }
}

/// <summary>Result column typing and value conversion.</summary>
static class Values
{
    public static string FormatDate(DateTime t) => t.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);

    static readonly string[] DateFormats = { "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy-MM-dd", "yyyy-MM-ddTHH:mm:ss.FFFFFFF", "yyyy-MM-ddTHH:mm:ss", "yyyy/MM/dd HH:mm:ss", "yyyy/MM/dd" };
    static readonly System.Text.RegularExpressions.Regex DateLike = new(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d(\.\d+)?$");

    static CT? FromDecl(string decl, out byte scale)
    {
        scale = 0;
        if (decl == null) return null;
        var d = decl.ToLowerInvariant();
        if (d.Contains("bigint")) return CT.Int8;
        if (d.Contains("smallint")) return CT.Int2;
        if (d.Contains("tinyint")) return CT.Int1;
        if (d.Contains("int")) return CT.Int4;
        if (d.StartsWith("bit") || d.StartsWith("bool")) return CT.Bit;
        if (d.Contains("date") || d.Contains("time")) return CT.DateTime;
        if (d.StartsWith("real")) return CT.Flt4;
        if (d.Contains("float") || d.Contains("double")) return CT.Flt8;
        if (d.Contains("dec") || d.Contains("numeric"))
        {
            var m = System.Text.RegularExpressions.Regex.Match(d, @"\(\s*\d+\s*,\s*(\d+)\s*\)");
            scale = m.Success ? byte.Parse(m.Groups[1].Value) : (byte)0;
            return CT.Decimal;
        }
        if (d.Contains("max") || d.Contains("text") || d.Contains("clob") || d.Contains("xml")) return CT.NVarCharMax;
        if (d.Contains("char") || d.Contains("sysname")) return CT.NVarChar;
        return null;
    }

    public static Col Describe(string name, string decl, List<object[]> rows, int c)
    {
        var col = new Col { Name = name };
        var t = FromDecl(decl, out col.Scale);
        if (t != null && rows.All(r => Try(t.Value, r[c], out _))) col.Type = t.Value;
        else
        {
            var vals = rows.Select(r => r[c]).Where(v => v != null).ToList();
            if (vals.Count == 0) col.Type = t ?? CT.NVarChar;
            else if (vals.All(v => v is long)) col.Type = vals.All(v => (long)v >= int.MinValue && (long)v <= int.MaxValue) ? CT.Int4 : CT.Int8;
            else if (vals.All(v => v is long || v is double)) col.Type = CT.Flt8;
            else if (vals.All(v => v is string s && DateLike.IsMatch(s))) col.Type = CT.DateTime;
            else col.Type = CT.NVarChar;
        }
        if (col.Type == CT.NVarChar && rows.Any(r => Convert(CT.NVarChar, r[c]) is string s && s.Length > 4000)) col.Type = CT.NVarCharMax;
        return col;
    }

    public static object Convert(CT t, object v) => Try(t, v, out var r) ? r : null;

    static bool Try(CT t, object v, out object r)
    {
        r = null;
        if (v == null) return true;
        var ci = CultureInfo.InvariantCulture;
        if (v is string e && e.Trim().Length == 0 && t < CT.NVarChar) v = 0L; // SQL Server converts '' to 0 / 1900-01-01
        switch (t)
        {
            case CT.Int1: case CT.Int2: case CT.Int4: case CT.Int8:
                {
                    long l;
                    if (v is long x) l = x;
                    else if (v is double d) l = (long)d;
                    else if (v is string s && long.TryParse(s.Trim(), NumberStyles.Integer, ci, out var p)) l = p;
                    else if (v is string s2 && (s2.Equals("true", StringComparison.OrdinalIgnoreCase) || s2.Equals("false", StringComparison.OrdinalIgnoreCase))) l = s2.Length == 4 ? 1 : 0;
                    else return false;
                    bool fits = t switch { CT.Int1 => l >= 0 && l <= 255, CT.Int2 => l >= short.MinValue && l <= short.MaxValue, CT.Int4 => l >= int.MinValue && l <= int.MaxValue, _ => true };
                    r = l; return fits;
                }
            case CT.Bit:
                if (v is long bl) { r = bl != 0; return true; }
                if (v is double bd) { r = bd != 0; return true; }
                if (v is string bs) { if (bool.TryParse(bs, out var b)) { r = b; return true; } if (long.TryParse(bs, out var bn)) { r = bn != 0; return true; } }
                return false;
            case CT.Flt4: case CT.Flt8:
                if (v is long fl) { r = (double)fl; return true; }
                if (v is double fd) { r = fd; return true; }
                if (v is string fs && double.TryParse(fs, NumberStyles.Float, ci, out var fp)) { r = fp; return true; }
                return false;
            case CT.Decimal:
                try
                {
                    if (v is long ml) r = (decimal)ml;
                    else if (v is double md) r = (decimal)md;
                    else if (v is string ms && decimal.TryParse(ms, NumberStyles.Float, ci, out var mp)) r = mp;
                    else return false;
                    return true;
                }
                catch (OverflowException) { return false; }
            case CT.DateTime:
                {
                    DateTime dt;
                    if (v is string s && DateTime.TryParseExact(s.Trim(), DateFormats, ci, DateTimeStyles.None, out dt)) { }
                    else if (v is string s2 && DateTime.TryParse(s2, ci, DateTimeStyles.None, out dt)) { }
                    else if (v is long n && n > -53690 && n < 2958463) dt = new DateTime(1900, 1, 1).AddDays(n);
                    else if (v is double f && f > -53690 && f < 2958463) dt = new DateTime(1900, 1, 1).AddDays(f);
                    else return false;
                    if (dt.Year < 1753) return false;
                    r = dt; return true;
                }
            case CT.NVarChar: case CT.NVarCharMax:
                r = v switch { string s => s, double d => d.ToString("R", ci), _ => System.Convert.ToString(v, ci) };
                return true;
        }
        return false;
    }
}
