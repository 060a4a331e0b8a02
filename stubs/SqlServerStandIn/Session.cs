// SQL Server stand-in: one client connection (one thread). Reads TDS requests, runs T-SQL batches, RPCs and
// procedure bodies statement by statement on the session's SQLite database, and answers with TDS tokens.
// Procedure language: DECLARE (incl. @t TABLE), SET @v [op]= expr, SET NOCOUNT ON/OFF (other SET options are
// ignored), IF/ELSE, WHILE, BREAK, CONTINUE, BEGIN..END, BEGIN TRY..END TRY BEGIN CATCH..END CATCH, RETURN [n],
// EXEC [@rc =] proc args [OUTPUT], EXEC('sql'), sp_executesql, sp_spaceused, RAISERROR, THROW,
// BEGIN/COMMIT/ROLLBACK TRAN [savepoint], SAVE TRAN, USE, PRINT and sp_addextendedproperty (ignored). Expressions are
// evaluated by SQLite with variables bound as parameters. An error ends the batch (or jumps to CATCH); the connection
// stays usable. A transaction takes the database's write lock until it ends (other sessions still read).
using System.Globalization;
using System.Net.Sockets;
using System.Numerics;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn;

/// <summary>
/// A Session reads one TDS request at a time, sends it to a handler by message type, and builds the
/// whole reply in Out before sending it in packets of the negotiated size. Each batch part, RPC or
/// procedure call gets its own Ctx of variables, so a nested call sees only its parameters. A Depth
/// above zero makes result counts go out as DONEINPROC tokens instead of DONE. Var keeps a
/// variable's declared type so that every later assignment is coerced to it.
/// </summary>
sealed class Var { public string Type; public object Val; }
sealed class Ctx { public readonly Dictionary<string, Var> V = new(StringComparer.OrdinalIgnoreCase); public int Depth; public object Ret; }

sealed class Session
{
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    static readonly object Missing = new();
    enum Flow { Next, Break, Continue, Return }

    readonly TdsServer srv; readonly Socket sock; readonly NetworkStream ns;
    readonly Dictionary<string, Database> conns = new(StringComparer.OrdinalIgnoreCase);
    readonly HashSet<Database> temps = new();
    readonly HashSet<string> saves = new(StringComparer.OrdinalIgnoreCase);
    int packet = 4096; string loginDb = "master"; long tranId; Database tranDb; bool cancel;
    internal string DbName = "master";
    internal TdsOut Out;
    internal long RowCount;
    internal int TranCount;
    internal bool NoCount;
    internal SqlErr LastError;

    public Session(TdsServer srv, Socket sock) { this.srv = srv; this.sock = sock; ns = new NetworkStream(sock); }

    internal Database Db => (conns.TryGetValue(DbName, out var d) ? d : conns[DbName] = new Database(srv, srv.Cat(DbName), this)).Fresh();

    // ---- network ----
    public void Run()
    {
        try
        {
            while (Read() is var (type, status, data))
                if (type == 0x12) Send(Prelogin());
                else Serve(type, status, data);
        }
        catch (Exception e) when (e is IOException or SocketException or ObjectDisposedException) { }
        finally
        {
            foreach (var d in conns.Values) d.Dispose();
            sock.Close(); srv.Closed(sock);
        }
    }

    (byte, byte, byte[])? Read()
    {
        var ms = new MemoryStream(); var h = new byte[8]; byte type = 0, status = 0;
        for (bool first = true; ; first = false)
        {
            if (!Fill(h)) return null;
            if (first) { type = h[0]; status = h[1]; }
            var b = new byte[((h[2] << 8) | h[3]) - 8];
            if (!Fill(b)) return null;
            ms.Write(b);
            if ((h[1] & 1) != 0) return (type, status, ms.ToArray());
        }
    }

    bool Fill(byte[] b)
    {
        for (int o = 0, n; o < b.Length; o += n) if ((n = ns.Read(b, o, b.Length - o)) <= 0) return false;
        return true;
    }

    void Send(byte[] data)
    {
        int max = packet - 8, off = 0; byte id = 1;
        do
        {
            int n = Math.Min(max, data.Length - off);
            var p = new byte[n + 8];
            p[0] = 4; p[1] = (byte)(off + n >= data.Length ? 1 : 0); p[2] = (byte)((n + 8) >> 8); p[3] = (byte)(n + 8); p[6] = id++;
            Buffer.BlockCopy(data, off, p, 8, n);
            ns.Write(p); off += n;
        } while (off < data.Length);
    }

    static byte[] Prelogin()
    {
        var opts = new (byte, byte[])[] { (0, new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }), (1, new byte[] { 2 }), (2, new byte[] { 0 }), (3, new byte[4]), (4, new byte[] { 0 }) };
        var m = new MemoryStream(); int off = opts.Length * 5 + 1;
        foreach (var (t, b) in opts) { m.Write(new[] { t, (byte)(off >> 8), (byte)off, (byte)0, (byte)b.Length }); off += b.Length; }
        m.WriteByte(0xFF);
        foreach (var (_, b) in opts) m.Write(b);
        return m.ToArray();
    }

    static int Headers(byte[] d) => d.Length >= 4 && BitConverter.ToInt32(d, 0) is var n and >= 4 && n <= d.Length ? n : 0;

    internal bool Cancelled()
    {
        // Any unread bytes on the socket while a request runs count as a cancel here, whereas SQL
        // Server cancels only on an attention message.
        try { if (!cancel && sock.Available > 0) cancel = true; } catch (Exception) { cancel = true; }
        return cancel;
    }

    void Serve(byte type, byte status, byte[] data)
    {
        Out = new TdsOut(); cancel = false;
        byte fin = type == 3 ? (byte)0xFE : (byte)0xFD;
        try
        {
            if ((status & 0x08) != 0) Reset();
            switch (type)
            {
                case 0x10: Login(data); break;
                case 0x01: Batch(Encoding.Unicode.GetString(data, Headers(data), data.Length - Headers(data))); break;
                case 0x03: Rpc(data); break;
                case 0x0E: Tm(data); break;
                case 0x06: break;
                default: throw new SqlErr(50000, $"Unsupported TDS request type {type}.");
            }
        }
        catch (Exception e) { if (!cancel) Fail(e, fin); }
        finally
        {
            // Every # table and table variable in these databases is dropped when each request
            // ends, unlike SQL Server, where a #table made by a top-level batch lasts until the
            // session closes.
            try { foreach (var d in temps) foreach (var r in d.Query("SELECT name FROM sqlite_temp_master WHERE type = 'table' AND substr(name, 1, 1) IN ('#', '@')")) d.Exec($"DROP TABLE temp.\"{r[0]}\""); }
            catch (Exception) { }
            temps.Clear();
        }
        if (type == 6 || cancel)
        {
            if (type != 6) Read();
            Out = new TdsOut(); Out.Done(0xFD, 0x20);
        }
        Send(Out.Finish(fin));
    }

    void Fail(Exception e, byte tok)
    {
        LastError = Map(e);
        Out.Error(LastError); Out.Done(tok, 2);
    }

    void Login(byte[] d)
    {
        var size = BitConverter.ToInt32(d, 8);
        int ib = BitConverter.ToUInt16(d, 68), cc = BitConverter.ToUInt16(d, 70);
        loginDb = DbName = cc > 0 ? Encoding.Unicode.GetString(d, ib, cc * 2) : "master";
        _ = Db;
        Out.Env(1, DbName, "master");
        Out.Env(7, TdsOut.Collation, Array.Empty<byte>());
        if (size >= 512) { Out.Env(4, size.ToString(), packet.ToString()); packet = Math.Min(size, 32767); }
        Out.LoginAck();
    }

    void Reset()
    {
        NoCount = false;
        if (TranCount > 0) Tran("ROLLBACK", null);
        if (!DbName.Equals(loginDb, StringComparison.OrdinalIgnoreCase)) { Out.Env(1, loginDb, DbName); DbName = loginDb; }
    }

    SqlErr Map(Exception e)
    {
        if (e is SqlErr s) return s;
        if (e is not SqliteException q) return new SqlErr(50000, e.Message);
        var m = q.Message; int a = m.IndexOf('\''), b = m.LastIndexOf('\'');
        var inner = a >= 0 && b > a ? m[(a + 1)..b] : m;
        var x = inner[(inner.IndexOf(": ") + 2)..];
        if (inner.StartsWith("no such table")) return new(208, $"Invalid object name '{x}'.");
        if (inner.StartsWith("no such column")) return new(207, $"Invalid column name '{x}'.");
        if (inner.StartsWith("no such function")) return new(195, $"'{x}' is not a recognized built-in function name.");
        if (inner.Contains("syntax error") || inner.StartsWith("incomplete input"))
            return new(102, $"Incorrect syntax near '{(inner.Contains('"') ? inner.Split('"')[1] : "end of statement")}'.", 15);
        if (inner.StartsWith("NOT NULL constraint failed"))
            return new(515, $"Cannot insert the value NULL into column '{x[(x.LastIndexOf('.') + 1)..]}', table '{x[..Math.Max(0, x.LastIndexOf('.'))]}'; column does not allow nulls. INSERT fails.");
        if (q.SqliteExtendedErrorCode is 1555 or 2067)
        {
            var items = x.Split(", "); var tbl = items[0][..items[0].LastIndexOf('.')];
            var cs = items.Select(i => i[(i.LastIndexOf('.') + 1)..]).ToHashSet(StringComparer.OrdinalIgnoreCase);
            foreach (var ix in Db.Query("SELECT name FROM pragma_index_list($0) WHERE origin = 'c' AND \"unique\" = 1", tbl))
                if (Db.Query("SELECT name FROM pragma_index_info($0)", ix[0]).Select(r => (string)r[0]).ToHashSet(StringComparer.OrdinalIgnoreCase).SetEquals(cs))
                    return new(2601, $"Cannot insert duplicate key row in object '{tbl}' with unique index '{((string)ix[0])[(tbl.Length + 1)..]}'.", 14);
            return new(2627, $"Violation of {(q.SqliteExtendedErrorCode == 1555 ? "PRIMARY KEY" : "UNIQUE KEY")} constraint. Cannot insert duplicate key in object '{tbl}'.", 14);
        }
        if (inner.Contains("already exists")) return new(2714, $"There is already an object named '{x}' in the database.");
        return new(50000, inner);
    }

    // ---- requests ----
    void Batch(string text)
    {
        // GO is split out here by the server, whereas SQL Server does not recognise GO and client
        // tools such as sqlcmd split on it before sending.
        foreach (var part in Regex.Split(text, @"^[ \t]*GO[ \t]*\r?$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
        {
            if (part.Trim().Length == 0) continue;
            try { Run(new Parser(part).Batch(), new Ctx()); }
            catch (Exception e) when (!cancel) { Fail(e, 0xFD); }
        }
    }

    void Rpc(byte[] d)
    {
        int h = Headers(d);
        var r = new BinaryReader(new MemoryStream(d, h, d.Length - h));
        int nl = r.ReadUInt16();
        // Of the procedure ids SQL Server accepts, such as those of sp_prepare or sp_execute, only
        // the one for sp_executesql is handled here.
        string name = nl == 0xFFFF ? (r.ReadUInt16() == 10 ? "sp_executesql" : throw new SqlErr(2812, "Only sp_executesql is supported by procedure id."))
            : Encoding.Unicode.GetString(r.ReadBytes(nl * 2));
        r.ReadUInt16();
        var args = new List<(string Name, object Val, string Type)>();
        // Only the first RPC of the request runs and anything after a batch separator is ignored,
        // while SQL Server runs each RPC in turn.
        while (r.BaseStream.Position < r.BaseStream.Length && d[h + (int)r.BaseStream.Position] is not (0x80 or 0xFF))
        {
            // The skipped byte is the parameter status, so OUTPUT marks are ignored and no output
            // values are sent back, unlike SQL Server, which returns them as RETURNVALUE tokens.
            var pn = Encoding.Unicode.GetString(r.ReadBytes(r.ReadByte() * 2)); r.ReadByte();
            var (v, ty) = Param(r);
            args.Add((pn == "" ? null : pn.StartsWith('@') ? pn : "@" + pn, v, ty));
        }
        var c = new Ctx();
        switch (name.Replace("[", "").Replace("]", "").Split('.')[^1].ToLowerInvariant())
        {
            case "sp_executesql":
                var inner = new Ctx { Depth = 1 };
                foreach (var a in args.Skip(2)) inner.V[a.Name] = new Var { Type = a.Type, Val = a.Val };
                Run(new Parser((string)args[0].Val).Batch(), inner);
                Out.ReturnStatus(0); break;
            case "sp_spaceused": SpaceUsed(c); Out.ReturnStatus(0); break;
            default: Out.ReturnStatus(Call(Proc(name.Replace("[", "").Replace("]", "")), args.Select(a => (a.Name, a.Val, (string)null)).ToList(), c)); break;
        }
        Out.Done(0xFE, 0);
    }

    static DateTime Day(BinaryReader r) => DateTime.MinValue.AddDays(r.ReadByte() | r.ReadByte() << 8 | r.ReadByte() << 16);

    static byte[] Plp(BinaryReader r)
    {
        if (r.ReadUInt64() == ulong.MaxValue) return null;
        var ms = new MemoryStream();
        for (uint n; (n = r.ReadUInt32()) != 0;) ms.Write(r.ReadBytes((int)n));
        return ms.ToArray();
    }

    static (object, string) Param(BinaryReader r)
    {
        byte t = r.ReadByte();
        switch (t)
        {
            case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F:
                {
                    r.ReadByte(); int l = r.ReadByte();
                    object v = l == 0 ? null : (t, l) switch
                    {
                        (0x26, 1) => (long)r.ReadByte(), (0x26, 2) => (long)r.ReadInt16(), (0x26, 4) => (long)r.ReadInt32(), (0x26, _) => r.ReadInt64(),
                        (0x68, _) => r.ReadByte() != 0 ? 1L : 0L,
                        (0x6D, 4) => (double)r.ReadSingle(), (0x6D, _) => r.ReadDouble(),
                        (0x6E, 4) => r.ReadInt32() / 10000.0, (0x6E, _) => ((long)r.ReadInt32() << 32 | r.ReadUInt32()) / 10000.0,
                        (0x6F, 4) => Database.Fmt(new DateTime(1900, 1, 1).AddDays(r.ReadUInt16()).AddMinutes(r.ReadUInt16())),
                        _ => Database.Fmt(new DateTime(1900, 1, 1).AddDays(r.ReadInt32()).AddMilliseconds(Math.Round(r.ReadUInt32() * 10 / 3.0)))
                    };
                    return (v, t switch { 0x26 => "bigint", 0x68 => "bit", 0x6D => "float", 0x6E => "money", _ => "datetime" });
                }
            case 0x6A: case 0x6C:
                {
                    r.ReadByte(); byte p = r.ReadByte(), s = r.ReadByte(); int l = r.ReadByte();
                    if (l == 0) return (null, $"decimal({p},{s})");
                    bool pos = r.ReadByte() == 1;
                    // The value becomes a double, so a decimal with more digits than a double
                    // holds loses precision, where SQL Server keeps it exact.
                    var m = (double)new BigInteger(r.ReadBytes(l - 1), true) / Math.Pow(10, s);
                    return (pos ? m : -m, $"decimal({p},{s})");
                }
            case 0x28: return (r.ReadByte() == 0 ? null : Database.Fmt(Day(r)), "date");
            case 0x2A: case 0x2B: case 0x29:
                {
                    int sc = r.ReadByte(), l = r.ReadByte();
                    if (l == 0) return (null, "datetime2");
                    int tl = l - (t == 0x29 ? 0 : t == 0x2A ? 3 : 5); long ticks = 0;
                    for (int k = 0; k < tl; k++) ticks |= (long)r.ReadByte() << (8 * k);
                    ticks *= (long)Math.Pow(10, 7 - sc);
                    if (t == 0x29) return (TimeSpan.FromTicks(ticks).ToString("c", Inv), "time");
                    var d = Day(r).AddTicks(ticks);
                    // The offset is added to the UTC time and then dropped, so a datetimeoffset
                    // arrives as a local datetime2, while SQL Server keeps the offset.
                    if (t == 0x2B) d = d.AddMinutes(r.ReadInt16());
                    return (Database.Fmt(d), "datetime2");
                }
            case 0x24: { r.ReadByte(); int l = r.ReadByte(); return (l == 0 ? null : new Guid(r.ReadBytes(16)).ToString(), "uniqueidentifier"); }
            case 0xE7: case 0xEF: case 0xA7: case 0xAF: case 0xA5: case 0xAD: case 0x63: case 0x23: case 0x22:
                {
                    bool lng = t is 0x63 or 0x23 or 0x22, text = t is not (0xA5 or 0xAD or 0x22);
                    int max = lng ? r.ReadInt32() : r.ReadUInt16();
                    if (text) r.ReadBytes(5);
                    byte[] b;
                    if (lng) { int l = r.ReadInt32(); b = l < 0 ? null : r.ReadBytes(l); }
                    else if (max == 0xFFFF) b = Plp(r);
                    else { int l = r.ReadUInt16(); b = l == 0xFFFF ? null : r.ReadBytes(l); }
                    if (!text) return (b, "varbinary");
                    // varchar bytes are read as Latin-1 whatever the collation skipped above says,
                    // while SQL Server decodes them with that collation's code page.
                    return (b == null ? null : t is 0xE7 or 0xEF or 0x63 ? Encoding.Unicode.GetString(b) : Encoding.Latin1.GetString(b), "nvarchar");
                }
        }
        throw new SqlErr(50000, $"Parameter type 0x{t:X2} is not supported by the SQL Server stand-in.");
    }

    void Tm(byte[] d)
    {
        var r = new BinaryReader(new MemoryStream(d, Headers(d), d.Length - Headers(d)));
        string Name() => Encoding.Unicode.GetString(r.ReadBytes(r.ReadByte()));
        switch (r.ReadUInt16())
        {
            case 5: Tran("BEGIN", null); break;
            case 7: Tran("COMMIT", null); break;
            case 8: { var n = Name(); Tran("ROLLBACK", n == "" ? null : n); break; }
            case 9: Tran("SAVE", Name()); break;
            default: throw new SqlErr(50000, "Distributed transactions are not supported by the SQL Server stand-in.");
        }
    }

    void Tran(string op, string name)
    {
        var db = Db; var none = Array.Empty<byte>();
        switch (op)
        {
            case "BEGIN":
                if (TranCount++ == 0) { db.Exec("BEGIN IMMEDIATE"); tranDb = db; saves.Clear(); Out.Env(8, BitConverter.GetBytes(++tranId), none); }
                break;
            case "COMMIT":
                if (TranCount == 0) throw new SqlErr(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
                if (--TranCount == 0) { tranDb.Exec("COMMIT"); Out.Env(9, none, BitConverter.GetBytes(tranId)); }
                break;
            case "SAVE":
                if (TranCount == 0) throw new SqlErr(628, "Cannot issue SAVE TRANSACTION when there is no active transaction.");
                tranDb.Exec($"SAVEPOINT \"{name.Replace("\"", "")}\""); saves.Add(name);
                break;
            default:
                if (TranCount == 0) throw new SqlErr(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
                // Because BEGIN ignores transaction names, a named ROLLBACK whose name is not a
                // savepoint rolls back the whole transaction, while SQL Server raises error 6401
                // for a name it does not know.
                if (name != null && saves.Contains(name)) { tranDb.Exec($"ROLLBACK TO \"{name.Replace("\"", "")}\""); break; }
                TranCount = 0; tranDb.Exec("ROLLBACK"); Out.Env(10, none, BitConverter.GetBytes(tranId));
                break;
        }
    }

    void SpaceUsed(Ctx c)
    {
        var db = Db; var size = Convert.ToInt64(db.Scalar("SELECT page_count * page_size FROM pragma_page_count(), pragma_page_size()"));
        var kb = size / 1024 + " KB";
        // Only database-level figures are given: unallocated space, index_size and unused are
        // fixed at zero and reserved equals data, where SQL Server measures each, and a table name
        // passed to sp_spaceused is ignored.
        Out.Result(new[] { "database_name", "database_size", "unallocated space" }, new[] { Ty.Str, Ty.Str, Ty.Str }, new byte[3],
            new() { new object[] { db.Name, (size / 1048576.0).ToString("0.00", Inv) + " MB", "0.00 MB" } });
        Out.Done(Tok(c), 0x10, 0xC1, 1);
        Out.Result(new[] { "reserved", "data", "index_size", "unused" }, new[] { Ty.Str, Ty.Str, Ty.Str, Ty.Str }, new byte[4],
            new() { new object[] { kb, kb, "0 KB", "0 KB" } });
        Out.Done(Tok(c), 0x10, 0xC1, 1);
    }

    // ---- interpreter ----
    static byte Tok(Ctx c) => c.Depth > 0 ? (byte)0xFF : (byte)0xFD;
    static Tok W(string w) => new(K.Word, w);

    Flow Run(List<St> l, Ctx c)
    {
        foreach (var s in l) { var f = Run(s, c); if (f != Flow.Next) return f; }
        return Flow.Next;
    }

    Flow Run(St s, Ctx c)
    {
        if (Cancelled()) throw new OperationCanceledException();
        switch (s.K)
        {
            case "SQL": Sql(s.T, c); break;
            case "BLOCK": return Run(s.Body, c);
            case "IF": return Truth(s.T, c) ? Run(s.Body[0], c) : s.Else != null ? Run(s.Else, c) : Flow.Next;
            case "WHILE":
                while (Truth(s.T, c)) { var f = Run(s.Body[0], c); if (f == Flow.Break) break; if (f == Flow.Return) return f; }
                break;
            case "BREAK": return Flow.Break;
            case "CONTINUE": return Flow.Continue;
            case "DECLARE":
                if (s.Type == "table")
                {
                    var db = Db; db.Exec($"DROP TABLE IF EXISTS temp.\"{s.Name}\"");
                    var t = new List<Tok> { W("CREATE"), W("TABLE"), W(s.Name) }; t.AddRange(s.T);
                    db.Exec(new Translator(this, c).CreateTable(t)); temps.Add(db);
                }
                // Each run of DECLARE resets the variable, so a DECLARE without a value inside a
                // loop sets NULL on every pass and a repeated name is overwritten; in SQL Server
                // the value persists and a repeated DECLARE is error 134.
                c.V[s.Name] = new Var { Type = s.Type, Val = s.T == null || s.Type == "table" ? null : Coerce(Eval(s.T, c), s.Type) };
                break;
            case "SET":
                {
                    var e = s.T;
                    if (s.Type != "=") { e = new() { new(K.Var, s.Name), new(K.Op, s.Type[..1]), new(K.Op, "(") }; e.AddRange(s.T); e.Add(new(K.Op, ")")); }
                    SetVar(c, s.Name, Eval(e, c)); break;
                }
            case "SETOPT": if (s.T.Count > 1 && s.T[0].Is("NOCOUNT")) NoCount = s.T[1].Is("ON"); break;
            case "RETURN": c.Ret = s.T.Count > 0 ? Eval(s.T, c) : null; return Flow.Return;
            case "EXEC": Exec(s, c); break;
            case "EXECSQL": Run(new Parser(Convert.ToString(Eval(s.T, c), Inv)).Batch(), new Ctx { Depth = c.Depth }); break;
            case "TRY":
                try { return Run(s.Body, c); }
                catch (Exception e) when (!cancel && e is not OperationCanceledException) { LastError = Map(e); return Run(s.Else, c); }
            case "BEGINTRAN": Tran("BEGIN", s.Name); break;
            case "COMMIT": case "ROLLBACK": case "SAVE": Tran(s.K, s.Name); break;
            case "USE":
                if (!srv.Exists(s.Name)) throw new SqlErr(911, $"Database '{s.Name}' does not exist. Make sure that the name is entered correctly.");
                Out.Env(1, s.Name, DbName); DbName = s.Name; break;
            case "RAISE":
                {
                    var a = Args(s.T, c); var sev = a.Count > 1 ? Convert.ToInt32(a[1], Inv) : 16;
                    var msg = Convert.ToString(a[0], Inv); int k = 3;
                    msg = Regex.Replace(msg, "%[-+ 0#]*\\d*[sdiuxX]", m => k < a.Count ? Convert.ToString(a[k++], Inv) : m.Value);
                    // Severity 10 and below sends no message here, and higher severities are
                    // capped at 18, while SQL Server sends low severities as informational
                    // messages and ends the connection from severity 20.
                    if (sev > 10) throw new SqlErr(50000, msg, (byte)Math.Min(sev, 18));
                    break;
                }
            case "THROW":
                {
                    // A bare THROW outside CATCH rethrows the session's most recent error whenever
                    // one has happened, while SQL Server raises 10704 there.
                    if (s.T.Count == 0) throw LastError ?? new SqlErr(10704, "To rethrow an error, a THROW statement must be used inside a CATCH block.");
                    var a = Args(s.T, c); throw new SqlErr(Convert.ToInt32(a[0], Inv), Convert.ToString(a[1], Inv));
                }
            case "OBJ":
                {
                    var r = Parser.Routine(s.Text); var db = Db;
                    if (r.Kind != "V") db.Store(r, s.Text);
                    else
                    {
                        if (r.Alter) db.Exec($"DROP VIEW IF EXISTS \"{Database.Norm(r.Name)}\"");
                        db.Exec(new Translator(this, c).View(r)); db.Changed();
                    }
                    break;
                }
        }
        return Flow.Next;
    }

    List<object> Args(List<Tok> t, Ctx c)
    {
        if (t.Count > 0 && t[0].Op("("))
        {
            int d = 0, e = 0;
            do { if (t[e].Op("(")) d++; else if (t[e].Op(")")) d--; e++; } while (d > 0);
            t = t.GetRange(1, e - 2);
        }
        var r = new List<object>(); var cur = new List<Tok>(); int dd = 0;
        foreach (var k in t)
        {
            if (k.Op("(")) dd++; else if (k.Op(")")) dd--;
            if (dd == 0 && k.Op(",")) { r.Add(Eval(cur, c)); cur = new(); } else cur.Add(k);
        }
        if (cur.Count > 0) r.Add(Eval(cur, c));
        return r;
    }

    Var GetVar(Ctx c, string name) =>
        c.V.TryGetValue(name, out var v) ? v : throw new SqlErr(137, $"Must declare the scalar variable \"{name}\".", 15);

    void SetVar(Ctx c, string name, object val) { var v = GetVar(c, name); v.Val = Coerce(val, v.Type); }

    internal static object Coerce(object v, string type)
    {
        if (v == null || type == null) return v;
        switch (TdsOut.FromName(type, out var sc))
        {
            // int is not range-checked here, so a value beyond 32 bits is kept where SQL Server
            // raises an arithmetic overflow.
            case Ty.Int: case Ty.BigInt: return v is string s ? long.Parse(s.Trim(), Inv) : v is double d ? (long)d : Convert.ToInt64(v, Inv);
            case Ty.Bit: return Database.Bit(v) ? 1L : 0L;
            case Ty.Float: return Convert.ToDouble(v, Inv);
            case Ty.Dec: return (double)Math.Round(Convert.ToDecimal(v, Inv), sc, MidpointRounding.AwayFromZero);
            case Ty.DateTime: return Database.Fmt(Database.Dt(v) ?? throw new SqlErr(241, "Conversion failed when converting date and/or time from character string."));
            case Ty.Date: return Database.Fmt((Database.Dt(v) ?? throw new SqlErr(241, "Conversion failed when converting date and/or time from character string.")).Date);
            case Ty.Guid: return v is string g ? g.ToLowerInvariant() : v;
            // Strings keep their full length, while SQL Server cuts a value assigned to a
            // varchar(n) variable to n characters.
            case Ty.Str: return v is double x ? x.ToString(Inv) : v is byte[] ? v : Convert.ToString(v, Inv);
            default: return v;
        }
    }

    SqliteCommand Cmd(string sql, IEnumerable<string> ps, Ctx c)
    {
        var cmd = Db.C.CreateCommand(); cmd.CommandText = sql;
        foreach (var p in ps) cmd.Parameters.AddWithValue(p, GetVar(c, p).Val ?? DBNull.Value);
        return cmd;
    }

    object Eval(List<Tok> e, Ctx c)
    {
        if (e.Count == 0) return null;
        if (e.Count == 1)
        {
            var k = e[0];
            if (k.Kind == K.Var && !k.Text.StartsWith("@@")) return GetVar(c, k.Text).Val;
            if (k.Kind == K.Str) return k.Text;
            if (k.Is("NULL")) return null;
            if (k.Kind == K.Num) return long.TryParse(k.Text, out var l) ? l : double.Parse(k.Text, Inv);
        }
        var t = new List<Tok>(e.Count + 1) { W("SELECT") }; t.AddRange(e);
        var tr = new Translator(this, c); var sql = tr.Statement(t);
        using var cmd = Cmd(sql, tr.Params, c);
        var v = Db.Busy(cmd.ExecuteScalar);
        return v is DBNull ? null : v;
    }

    bool Truth(List<Tok> e, Ctx c)
    {
        var t = new List<Tok> { W("CASE"), W("WHEN") }; t.AddRange(e);
        t.AddRange(new[] { W("THEN"), new Tok(K.Num, "1"), W("ELSE"), new Tok(K.Num, "0"), W("END") });
        return Eval(t, c) is long l && l == 1;
    }

    void Sql(List<Tok> t, Ctx c)
    {
        if (t[0].U is "CREATE" or "ALTER" or "DROP" or "TRUNCATE") { Ddl(t, c); return; }
        if (t[0].Is("MERGE")) throw new SqlErr(50000, "MERGE is not supported by the SQL Server stand-in.");
        var tr = new Translator(this, c); var sql = tr.Statement(t); var db = Db;
        if (tr.Temp) temps.Add(db);
        if (tr.Dbs) db.RefreshDatabases();
        using var cmd = Cmd(sql, tr.Params, c);
        using var r = db.Busy(cmd.ExecuteReader);
        int n = r.FieldCount;
        if (n == 0)
        {
            r.Close(); RowCount = Math.Max(r.RecordsAffected, 0);
            int code = tr.Kind switch { "INSERT" => 0xC3, "UPDATE" => 0xC5, "DELETE" => 0xC4, _ => 0 };
            if (code != 0) Out.Done(Tok(c), NoCount ? 0 : 0x10, code, RowCount);
            return;
        }
        var names = new string[n]; var decl = new string[n];
        for (int i = 0; i < n; i++) { names[i] = r.GetName(i); decl[i] = r.GetDataTypeName(i); }
        var rows = new List<object[]>();
        while (r.Read())
        {
            var a = new object[n];
            for (int i = 0; i < n; i++) a[i] = r.IsDBNull(i) ? null : r.GetValue(i);
            rows.Add(a);
        }
        RowCount = rows.Count;
        if (tr.Assign != null)
        {
            foreach (var row in rows) for (int i = 0; i < tr.Assign.Count && i < n; i++) SetVar(c, tr.Assign[i], row[i]);
            return;
        }
        var ty = new Ty[n]; var sc = new byte[n];
        for (int i = 0; i < n; i++)
        {
            var d = decl[i] is "INTEGER" or "REAL" or "TEXT" or "BLOB" ? null : decl[i];
            var k = TdsOut.FromName(d, out sc[i]);
            if (k == null && tr.Hints != null && i < tr.Hints.Count) k = TdsOut.FromName(tr.Hints[i], out sc[i]);
            ty[i] = k ?? TdsOut.Infer(rows, i);
            if (k == Ty.Dec && d?.Contains('(') == false)   // SQLite reports "decimal" without (p,s)
                sc[i] = TdsOut.FromName(db.ColType(names[i]), out var s2) == Ty.Dec ? s2
                    : (byte)rows.Select(row => row[i] is double or long ? (decimal.GetBits(Convert.ToDecimal(row[i], Inv))[3] >> 16) & 0xFF : 0).DefaultIfEmpty(0).Max();
        }
        foreach (var row in rows) for (int i = 0; i < n; i++) row[i] = TdsOut.Conv(row[i], ty[i]);
        Out.Result(names, ty, sc, rows);
        Out.Done(Tok(c), NoCount ? 0 : 0x10, 0xC1, rows.Count);
    }

    void Ddl(List<Tok> t, Ctx c)
    {
        var tr = new Translator(this, c); var db = Db; var w = t[1].U;
        if (t[0].Is("CREATE"))
        {
            if (w == "TABLE") { var sql = tr.CreateTable(t); db.Exec(sql); if (sql.StartsWith("CREATE TEMP")) temps.Add(db); }
            else if (w == "SCHEMA") db.Exec("INSERT OR IGNORE INTO __tsql_objects VALUES ($0, 'S', NULL)", t[2].Text);
            else if (w == "DATABASE")
            {
                if (srv.Exists(t[2].Text)) throw new SqlErr(1801, $"Database '{t[2].Text}' already exists. Choose a different database name.");
                new Database(srv, srv.Cat(t[2].Text), this).Dispose();
            }
            else if (t.Any(x => x.Is("INDEX"))) db.Exec(tr.CreateIndex(t));
            else throw Parser.Syntax(t[1]);
        }
        else if (t[0].Is("ALTER")) { if (w == "TABLE") foreach (var s in tr.AlterTable(t)) db.Exec(s); else if (w != "DATABASE") throw Parser.Syntax(t[1]); }
        else if (t[0].Is("TRUNCATE"))
        {
            var n = Translator.TableName(Translator.Nodes(t)[2]);
            db.Exec($"DELETE FROM \"{n}\"");
            if (db.Scalar("SELECT 1 FROM sqlite_master WHERE name = 'sqlite_sequence'") != null) db.Exec("DELETE FROM sqlite_sequence WHERE name = $0", n);
        }
        else
        {
            var L = Translator.Nodes(t); int i = 2; bool ifx = false;
            if (L[2].W("IF")) { ifx = true; i = 4; }
            for (; i < L.Count; i++)
            {
                if (L[i].O(",")) continue;
                var n = L[i]; var full = Translator.TableName(n); var last = n.P?[^1] ?? n.T.Text;
                var ie = ifx ? "IF EXISTS " : "";
                switch (w)
                {
                    case "TABLE": db.Exec($"DROP TABLE {ie}\"{full}\""); break;
                    case "VIEW": db.Exec($"DROP VIEW {ie}\"{full}\""); break;
                    case "INDEX":
                        if (i + 2 < L.Count && L[i + 1].W("ON")) { full = Translator.TableName(L[i + 2]) + "." + last; i += 2; }
                        else full = n.P == null ? last : Database.Norm(string.Join(".", n.P.SkipLast(1))) + "." + last;
                        // IF EXISTS is always used, so dropping an index that does not exist
                        // succeeds silently, where SQL Server raises error 3701 unless IF EXISTS
                        // was written.
                        db.Exec($"DROP INDEX IF EXISTS \"{full}\""); break;
                    case "DATABASE": if (conns.Remove(last, out var dc)) dc.Dispose(); srv.Drop(last); break;
                    default:
                        var kind = w switch { "PROC" or "PROCEDURE" => "P", "FUNCTION" => "F", "SCHEMA" => "S", _ => throw Parser.Syntax(t[1]) };
                        if (!db.Drop(kind == "S" ? last : full, kind) && !ifx)
                            throw new SqlErr(3701, $"Cannot drop the {w.ToLowerInvariant()} '{last}', because it does not exist or you do not have permission.");
                        break;
                }
            }
        }
        db.Changed();
    }

    Routine Proc(string name) =>
        Db.Routine(name) is { Kind: "P" } r ? r : throw new SqlErr(2812, $"Could not find stored procedure '{name}'.");

    void Exec(St s, Ctx c)
    {
        var last = s.Name.Split('.')[^1].ToLowerInvariant();
        if (last == "sp_executesql")
        {
            var inner = new Ctx { Depth = c.Depth + 1 };
            var decl = s.Args.Count > 1 ? Convert.ToString(Eval(s.Args[1].Val, c), Inv) : "";
            var dt = Lexer.Lex(decl); var ps = new List<(string N, string T)>();
            for (int i = 0; i < dt.Count; i++) if (dt[i].Kind == K.Var) ps.Add((dt[i].Text, new Parser(dt, i + 1, decl).TypeText()));
            for (int i = 2; i < s.Args.Count; i++)
            {
                var (n, ty) = s.Args[i].Name is { } an ? ps.FirstOrDefault(p => p.N.Equals(an, StringComparison.OrdinalIgnoreCase)) : ps.ElementAtOrDefault(i - 2);
                inner.V[n ?? s.Args[i].Name] = new Var { Type = ty, Val = Coerce(Eval(s.Args[i].Val, c), ty) };
            }
            // OUTPUT arguments are not copied back from inner to the caller after the run, unlike
            // SQL Server's sp_executesql.
            Run(new Parser(Convert.ToString(Eval(s.Args[0].Val, c), Inv)).Batch(), inner);
            return;
        }
        if (last == "sp_spaceused") { SpaceUsed(c); return; }
        if (last is "sp_addextendedproperty" or "sp_updateextendedproperty") return;
        var args = s.Args.Select(a => (a.Name, a.Val.Count == 1 && a.Val[0].Is("DEFAULT") ? Missing : Eval(a.Val, c),
            a.Out && a.Val.Count == 1 && a.Val[0].Kind == K.Var ? a.Val[0].Text : null)).ToList();
        int rc = Call(Proc(s.Name), args, c);
        if (s.Type != null) SetVar(c, s.Type, (long)rc);
    }

    int Call(Routine r, List<(string Name, object Val, string Out)> args, Ctx caller)
    {
        var c = new Ctx { Depth = caller.Depth + 1 };
        var map = new int[args.Count]; Array.Fill(map, -1);
        for (int i = 0; i < r.Ps.Count; i++)
        {
            var p = r.Ps[i];
            int k = args.FindIndex(a => p.N.Equals(a.Name, StringComparison.OrdinalIgnoreCase));
            if (k < 0 && i < args.Count && args[i].Name == null) k = i;
            object v;
            if (k >= 0 && args[k].Val != Missing) v = args[k].Val;
            else if (p.Def != null) v = Eval(p.Def, c);
            else throw new SqlErr(201, $"Procedure or function '{r.Name}' expects parameter '{p.N}', which was not supplied.");
            if (k >= 0) map[k] = i;
            c.V[p.N] = new Var { Type = p.T, Val = Coerce(v, p.T) };
        }
        if (map.Contains(-1)) throw new SqlErr(8144, $"Procedure or function {r.Name} has too many arguments specified.");
        var nc = NoCount;
        try { Run(r.Body, c); } finally { NoCount = nc; }
        for (int k = 0; k < args.Count; k++) if (args[k].Out != null) SetVar(caller, args[k].Out, c.V[r.Ps[map[k]].N].Val);
        return c.Ret == null ? 0 : Convert.ToInt32(c.Ret, Inv);
    }

    internal object CallFunction(Routine r, object[] a)
    {
        var c = new Ctx { Depth = 1 }; var rc = RowCount;
        for (int i = 0; i < r.Ps.Count; i++)
            c.V[r.Ps[i].N] = new Var { Type = r.Ps[i].T, Val = Coerce(i < a.Length ? a[i] : null, r.Ps[i].T) };
        Run(r.Body, c);
        RowCount = rc;
        return Coerce(c.Ret, r.Ret);
    }
}
