// SQL Server stand-in: a small TDS 7.4 server on 127.0.0.1 for System.Data.SqlClient (login without TLS, SQL
// batches, RPC calls, transaction-manager requests, attention). Statements run on SQLite (see Session, Translator).
using System.Buffers.Binary;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Numerics;
using System.Text;
using System.Text.RegularExpressions;
using System.Data.SqlClient;

namespace SqlServerStandIn;

public sealed class TdsServer : IDisposable
{
    readonly int port; readonly string dir; readonly bool temp;
    readonly Dictionary<string, Catalog> cats = new(StringComparer.OrdinalIgnoreCase);
    readonly List<Socket> socks = new();
    TcpListener listener;

    /// <param name="port">TCP port on 127.0.0.1; 0 takes a free one.</param>
    /// <param name="dataDirectory">Folder holding one &lt;database&gt;.db file per database; null keeps the databases
    /// in a temporary folder that lives as long as the server.</param>
    public TdsServer(int port = 0, string dataDirectory = null)
    {
        this.port = port; temp = dataDirectory == null;
        dir = dataDirectory ?? Path.Combine(Path.GetTempPath(), "sqlserver-standin-" + Guid.NewGuid().ToString("N"));
    }

    public int Port { get; private set; }

    public void Start()
    {
        Directory.CreateDirectory(dir);
        listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Port = ((IPEndPoint)listener.LocalEndpoint).Port;
        new Thread(Accept) { IsBackground = true, Name = "tds-accept" }.Start();
    }

    public string ConnectionString(string database) =>
        $"Data Source=127.0.0.1,{Port};Initial Catalog={database};User ID=sa;Password=sa;Encrypt=false;Connect Timeout=10";

    /// <summary>Creates a database from the .sql files of a folder (in name order, each split on its GO lines), when
    /// it doesn't exist yet; a script that fails leaves no database behind. Returns whether it was created.</summary>
    public bool CreateDatabase(string name, string scriptFolder)
    {
        if (Exists(name)) return false;
        using var c = new SqlConnection(ConnectionString(name));
        try
        {
            c.Open();
            foreach (var file in Directory.GetFiles(scriptFolder, "*.sql").OrderBy(f => f, StringComparer.Ordinal))
                foreach (var batch in Regex.Split(System.IO.File.ReadAllText(file), @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                    if (batch.Trim().Length > 0)
                        using (var cmd = new SqlCommand(batch, c) { CommandTimeout = 600 }) cmd.ExecuteNonQuery();
            return true;
        }
        catch
        {
            SqlConnection.ClearPool(c); c.Close();
            if (Exists(name)) Drop(name);
            throw;
        }
    }

    void Accept()
    {
        try
        {
            while (true)
            {
                var s = listener.AcceptSocket(); s.NoDelay = true;
                lock (socks) socks.Add(s);
                new Thread(() => new Session(this, s).Run()) { IsBackground = true, Name = "tds-session" }.Start();
            }
        }
        catch (Exception e) when (e is SocketException or ObjectDisposedException or InvalidOperationException) { }
    }

    internal void Closed(Socket s) { lock (socks) socks.Remove(s); }

    string File(string name) => Path.Combine(dir, name + ".db");

    internal Catalog Cat(string name)
    {
        if (name.Length == 0 || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || name.Contains(".."))
            throw new SqlErr(911, $"Database '{name}' does not exist. Make sure that the name is entered correctly.");
        lock (cats)
        {
            if (!cats.TryGetValue(name, out var c)) cats[name] = c = new Catalog { Name = name, File = File(name) };
            return c;
        }
    }

    internal bool Exists(string name) => System.IO.File.Exists(File(name));

    internal IEnumerable<string> Names() => Directory.GetFiles(dir, "*.db").Select(Path.GetFileNameWithoutExtension).ToList();

    internal void Drop(string name)
    {
        if (!Exists(name)) throw new SqlErr(3701, $"Cannot drop the database '{name}', because it does not exist or you do not have permission.");
        lock (cats) cats.Remove(name);
        // Files are deleted without checking for sessions still using the database, unlike SQL
        // Server, which refuses to drop a database that is in use.
        foreach (var ext in new[] { "", "-wal", "-shm" }) System.IO.File.Delete(File(name) + ext);
    }

    public void Dispose()
    {
        listener?.Stop();
        lock (socks) foreach (var s in socks.ToList()) s.Close();
        if (temp) try { Directory.Delete(dir, true); } catch (IOException) { }
    }
}

enum Ty { Int, BigInt, Bit, Float, Dec, DateTime, Date, Guid, Str, Bin }

/// <summary>Builds one TDS response message (tokens); the last DONE is written without its MORE bit.</summary>
sealed class TdsOut
{
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    readonly MemoryStream m = new();
    readonly BinaryWriter w;
    byte[] pending;

    public TdsOut() { w = new BinaryWriter(m, Encoding.Unicode); }

    BinaryWriter W { get { Flush(true); return w; } }

    void Flush(bool more)
    {
        if (pending == null) return;
        if (more) pending[1] |= 1;
        m.Write(pending); pending = null;
    }

    public void Done(byte tok, int status, int cmd = 0, long count = 0)
    {
        Flush(true);
        var b = new byte[13]; b[0] = tok;
        BinaryPrimitives.WriteUInt16LittleEndian(b.AsSpan(1), (ushort)status);
        BinaryPrimitives.WriteUInt16LittleEndian(b.AsSpan(3), (ushort)cmd);
        BinaryPrimitives.WriteInt64LittleEndian(b.AsSpan(5), count);
        pending = b;
    }

    public byte[] Finish(byte tok)
    {
        if (pending == null) Done(tok, 0);
        Flush(false);
        return m.ToArray();
    }

    void B(string s) { s ??= ""; W.Write((byte)s.Length); w.Write(s.ToCharArray()); }

    public void Env(byte type, string nv, string ov)
    {
        W.Write((byte)0xE3); w.Write((ushort)(3 + 2 * (nv.Length + ov.Length))); w.Write(type); B(nv); B(ov);
    }

    public void Env(byte type, byte[] nv, byte[] ov)
    {
        W.Write((byte)0xE3); w.Write((ushort)(3 + nv.Length + ov.Length)); w.Write(type);
        w.Write((byte)nv.Length); w.Write(nv); w.Write((byte)ov.Length); w.Write(ov);
    }

    public void LoginAck()
    {
        const string prog = "Microsoft SQL Server";
        W.Write((byte)0xAD); w.Write((ushort)(10 + prog.Length * 2)); w.Write((byte)1);
        w.Write(new byte[] { 0x74, 0, 0, 4 }); B(prog); w.Write(new byte[] { 15, 0, 0x07, 0xD0 });
    }

    public void Error(SqlErr e)
    {
        var msg = e.Message.Length > 4000 ? e.Message[..4000] : e.Message;
        W.Write((byte)(e.Class > 10 ? 0xAA : 0xAB)); w.Write((ushort)(4 + 1 + 1 + 2 + msg.Length * 2 + 1 + 14 + 1 + 4));
        w.Write(e.Number); w.Write((byte)1); w.Write(e.Class); w.Write((ushort)msg.Length); w.Write(msg.ToCharArray());
        // The server name is always standin, the procedure name is always empty and the line
        // number is always 1, unlike SQL Server, which reports the procedure and line the error
        // came from. The state byte is also always 1.
        B("standin"); B(""); w.Write(1);
    }

    public void ReturnStatus(int rc) { W.Write((byte)0x79); w.Write(rc); }

    public void Result(string[] names, Ty[] types, byte[] scales, List<object[]> rows)
    {
        W.Write((byte)0x81); w.Write((ushort)names.Length);
        for (int i = 0; i < names.Length; i++)
        {
            w.Write(0u); w.Write((ushort)1);
            switch (types[i])
            {
                // Int, smallint and tinyint columns all go out as a four-byte int, so a reader
                // sees int where SQL Server would report the declared smaller type.
                case Ty.Int: w.Write(new byte[] { 0x26, 4 }); break;
                case Ty.BigInt: w.Write(new byte[] { 0x26, 8 }); break;
                case Ty.Bit: w.Write(new byte[] { 0x68, 1 }); break;
                case Ty.Float: w.Write(new byte[] { 0x6D, 8 }); break;
                // Decimal and money columns always go out as decimal with precision 38, so a money
                // column reads as decimal(38,4) rather than money.
                case Ty.Dec: w.Write(new byte[] { 0x6A, 17, 38, scales[i] }); break;
                // Every datetime-like column goes out as datetime2 with scale 7. So datetime and
                // smalldatetime columns report datetime2, and a datetimeoffset loses its offset,
                // unlike SQL Server.
                case Ty.DateTime: w.Write(new byte[] { 0x2A, 7 }); break;
                case Ty.Date: w.Write((byte)0x28); break;
                case Ty.Guid: w.Write(new byte[] { 0x24, 16 }); break;
                // Strings always go out as nvarchar(max) with one fixed collation, whatever the
                // declared type, length or collation.
                case Ty.Str: w.Write((byte)0xE7); w.Write((ushort)0xFFFF); w.Write(Collation); break;
                default: w.Write((byte)0xA5); w.Write((ushort)0xFFFF); break;
            }
            B(names[i].Length > 128 ? names[i][..128] : names[i]);
        }
        foreach (var r in rows)
        {
            w.Write((byte)0xD1);
            for (int i = 0; i < names.Length; i++) Value(types[i], scales[i], r[i]);
        }
    }

    void Value(Ty t, byte scale, object v)
    {
        if (v == null) { if (t is Ty.Str or Ty.Bin) w.Write(ulong.MaxValue); else w.Write((byte)0); return; }
        switch (t)
        {
            case Ty.Int: w.Write((byte)4); w.Write((int)v); break;
            case Ty.BigInt: w.Write((byte)8); w.Write((long)v); break;
            case Ty.Bit: w.Write((byte)1); w.Write((bool)v ? (byte)1 : (byte)0); break;
            case Ty.Float: w.Write((byte)8); w.Write((double)v); break;
            case Ty.Dec:
                {
                    var d = Math.Round((decimal)v, scale, MidpointRounding.AwayFromZero);
                    var b = new byte[16];
                    new BigInteger(decimal.Truncate(Math.Abs(d) * (decimal)Math.Pow(10, scale))).TryWriteBytes(b, out _, true);
                    w.Write((byte)17); w.Write(d < 0 ? (byte)0 : (byte)1); w.Write(b); break;
                }
            case Ty.DateTime:
                {
                    var d = (DateTime)v; long ticks = d.TimeOfDay.Ticks;
                    w.Write((byte)8); for (int k = 0; k < 5; k++) w.Write((byte)(ticks >> (8 * k)));
                    Days(d); break;
                }
            case Ty.Date: w.Write((byte)3); Days((DateTime)v); break;
            case Ty.Guid: w.Write((byte)16); w.Write(((Guid)v).ToByteArray()); break;
            default:
                {
                    var b = v as byte[] ?? Encoding.Unicode.GetBytes((string)v);
                    w.Write((ulong)b.Length);
                    if (b.Length > 0) { w.Write(b.Length); w.Write(b); }
                    w.Write(0); break;
                }
        }
    }

    void Days(DateTime d) { int n = (d.Date - DateTime.MinValue).Days; w.Write((byte)n); w.Write((byte)(n >> 8)); w.Write((byte)(n >> 16)); }

    // ---- column types ----
    public static Ty? FromName(string n, out byte scale)
    {
        scale = 0;
        if (string.IsNullOrEmpty(n)) return null;
        n = n.ToLowerInvariant();
        var b = n.Split('(')[0].Trim();
        var args = n.Contains('(') ? n[(n.IndexOf('(') + 1)..].TrimEnd(')').Split(',') : Array.Empty<string>();
        if (b is "decimal" or "numeric" or "dec") scale = args.Length > 1 && byte.TryParse(args[1], out var s) ? s : (byte)0;
        if (b.Contains("money")) scale = 4;
        // Time columns come out as strings here, unlike SQL Server, whose time values read as
        // TimeSpan.
        return b switch
        {
            "int" or "smallint" or "tinyint" or "integer" => Ty.Int,
            "bigint" => Ty.BigInt,
            "bit" => Ty.Bit,
            "float" or "real" or "double" => Ty.Float,
            "decimal" or "numeric" or "dec" or "money" or "smallmoney" => Ty.Dec,
            "datetime" or "datetime2" or "smalldatetime" or "datetimeoffset" => Ty.DateTime,
            "date" => Ty.Date,
            "uniqueidentifier" => Ty.Guid,
            _ when Translator.IsStr(b) || b == "time" => Ty.Str,
            _ when b.Contains("binary") || b is "image" or "blob" or "rowversion" or "timestamp" => Ty.Bin,
            _ => null
        };
    }

    public static Ty Infer(List<object[]> rows, int i)
    {
        bool l = false, d = false, s = false, b = false, big = false, dates = true;
        foreach (var r in rows)
            switch (r[i])
            {
                case long x: l = true; big |= x is > int.MaxValue or < int.MinValue; break;
                case double: d = true; break;
                case string x: s = true; dates &= x.Length >= 19 && x[4] == '-' && x[7] == '-' && x[10] == ' ' && x[13] == ':' && Database.Dt(x) != null; break;
                case byte[]: b = true; break;
            }
        if (s) return l || d || b || !dates ? Ty.Str : Ty.DateTime;
        return b ? Ty.Bin : d ? Ty.Float : big ? Ty.BigInt : Ty.Int;
    }

    public static object Conv(object v, Ty t)
    {
        if (v == null) return null;
        try
        {
            // Turning text into binary takes its UTF-8 bytes, unlike SQL Server, where an nvarchar
            // value converts to its UTF-16 bytes.
            return t switch
            {
                Ty.Int => v is string s ? int.Parse(s, Inv) : Convert.ToInt32(v is double d ? Math.Truncate(d) : v, Inv),
                Ty.BigInt => v is string s ? long.Parse(s, Inv) : Convert.ToInt64(v is double d ? Math.Truncate(d) : v, Inv),
                Ty.Bit => Database.Bit(v),
                Ty.Float => Convert.ToDouble(v, Inv),
                Ty.Dec => v is string s ? decimal.Parse(s, NumberStyles.Float, Inv) : Convert.ToDecimal(v, Inv),
                Ty.DateTime or Ty.Date => Database.Dt(v) ?? throw new FormatException(),
                Ty.Guid => v is byte[] g ? new Guid(g) : Guid.Parse((string)v),
                Ty.Bin => v as byte[] ?? Encoding.UTF8.GetBytes(Convert.ToString(v, Inv)),
                _ => v is double x ? x.ToString(Inv) : v is byte[] y ? Convert.ToHexString(y) : Convert.ToString(v, Inv)
            };
        }
        catch (Exception e) when (e is FormatException or InvalidCastException or OverflowException)
        {
            throw new SqlErr(245, $"Conversion failed when converting the value '{v}' to data type {t.ToString().ToLowerInvariant()}.");
        }
    }
}
