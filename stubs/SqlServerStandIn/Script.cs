// SQL Server stand-in: T-SQL lexer and statement parser. Batches and procedure bodies are cut into
// statements here; SQL statements keep their tokens for Translator, control flow is run by Session.
using System.Text;

namespace SqlServerStandIn;

enum K { Word, Id, Var, Str, Num, Op, Bin }

sealed class Tok
{
    public K Kind; public string Text; public int Pos;
    public Tok(K kind, string text, int pos = 0) { Kind = kind; Text = text; Pos = pos; }
    public bool Is(string w) => Kind == K.Word && w.Equals(Text, StringComparison.OrdinalIgnoreCase);
    public bool Op(string o) => Kind == K.Op && Text == o;
    public string U => Kind == K.Word ? Text.ToUpperInvariant() : "";
    public bool Name => Kind is K.Word or K.Id;
    public override string ToString() => Text;
}

sealed class SqlErr : Exception
{
    public readonly int Number; public readonly byte Class;
    public SqlErr(int number, string message, byte cls = 16) : base(message) { Number = number; Class = cls; }
}

static class Lexer
{
    /// <summary>
    /// %=, &amp;=, ^= and |= are not listed, so each lexes as two tokens, while T-SQL treats them
    /// as compound assignment operators.
    /// </summary>
    static readonly string[] Two = { "<=", ">=", "<>", "!=", "!<", "!>", "||", "+=", "-=", "*=", "/=" };
    static bool IdChar(char c) => char.IsLetterOrDigit(c) || c is '_' or '#' or '$' or '@';

    public static List<Tok> Lex(string s)
    {
        var r = new List<Tok>();
        int i = 0, n = s.Length;
        char At(int k) => k < n ? s[k] : '\0';
        while (i < n)
        {
            char c = s[i]; int st = i;
            if (char.IsWhiteSpace(c)) { i++; continue; }
            if (c == '-' && At(i + 1) == '-') { while (i < n && s[i] != '\n') i++; continue; }
            if (c == '/' && At(i + 1) == '*')
            {
                int d = 0;
                do
                {
                    if (s[i] == '/' && At(i + 1) == '*') { d++; i += 2; }
                    else if (s[i] == '*' && At(i + 1) == '/') { d--; i += 2; }
                    else i++;
                } while (d > 0 && i < n);
                continue;
            }
            if (c == '\'' || (c is 'N' or 'n' && At(i + 1) == '\''))
            {
                if (c != '\'') i++;
                var sb = new StringBuilder(); i++;
                while (i < n)
                {
                    if (s[i] == '\'') { if (At(i + 1) == '\'') { sb.Append('\''); i += 2; continue; } i++; break; }
                    sb.Append(s[i++]);
                }
                r.Add(new Tok(K.Str, sb.ToString(), st)); continue;
            }
            // Double quotes always delimit an identifier here, as with QUOTED_IDENTIFIER ON. With
            // that option OFF, SQL Server reads them as a string literal.
            if (c is '[' or '"')
            {
                char e = c == '[' ? ']' : '"'; var sb = new StringBuilder(); i++;
                while (i < n) { if (s[i] == e) { if (At(i + 1) == e) { sb.Append(e); i += 2; continue; } i++; break; } sb.Append(s[i++]); }
                r.Add(new Tok(K.Id, sb.ToString(), st)); continue;
            }
            if (c == '0' && At(i + 1) is 'x' or 'X')
            {
                i += 2; while (i < n && Uri.IsHexDigit(s[i])) i++;
                r.Add(new Tok(K.Bin, s[(st + 2)..i], st)); continue;
            }
            if (char.IsDigit(c) || (c == '.' && char.IsDigit(At(i + 1))))
            {
                while (i < n && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                if (At(i) is 'e' or 'E' && (char.IsDigit(At(i + 1)) || At(i + 1) is '+' or '-')) { i += 2; while (i < n && char.IsDigit(s[i])) i++; }
                r.Add(new Tok(K.Num, s[st..i], st)); continue;
            }
            if (c == '@' || char.IsLetter(c) || c is '_' or '#')
            {
                i++; while (i < n && IdChar(s[i])) i++;
                r.Add(new Tok(c == '@' ? K.Var : K.Word, s[st..i], st)); continue;
            }
            var two = i + 1 < n ? s.Substring(i, 2) : "";
            if (Array.IndexOf(Two, two) >= 0) { r.Add(new Tok(K.Op, two, st)); i += 2; continue; }
            r.Add(new Tok(K.Op, c.ToString(), st)); i++;
        }
        return r;
    }
}

/// <summary>A statement: K is SQL, BLOCK, IF, WHILE, DECLARE, SET, SETOPT, RETURN, EXEC, EXECSQL, TRY,
/// BREAK, CONTINUE, BEGINTRAN, COMMIT, ROLLBACK, SAVE, USE, RAISE, THROW, OBJ or NOP.</summary>
sealed class St
{
    public string K, Name, Type, Text;
    public List<Tok> T;
    public List<St> Body;
    public St Else;
    public List<(string Name, List<Tok> Val, bool Out)> Args;
}

sealed class Routine
{
    public bool Alter;
    public string Name, Kind, Ret;   // Kind: P (procedure), FN (scalar function), IF (inline table function), V (view)
    public List<(string N, string T, List<Tok> Def, bool Out)> Ps = new();
    public List<St> Body;
    public List<Tok> Select;
}

sealed class Parser
{
    static readonly HashSet<string> Start = new(StringComparer.OrdinalIgnoreCase)
    {
        "SELECT", "INSERT", "UPDATE", "DELETE", "DECLARE", "SET", "IF", "ELSE", "WHILE", "BEGIN", "END", "RETURN", "EXEC",
        "EXECUTE", "CREATE", "ALTER", "DROP", "USE", "PRINT", "TRUNCATE", "BREAK", "CONTINUE", "RAISERROR", "THROW", "WITH",
        "COMMIT", "ROLLBACK", "SAVE", "MERGE", "GO", "WAITFOR", "DBCC"
    };
    readonly List<Tok> t; readonly string src; int p;

    public Parser(string src) : this(Lexer.Lex(src), 0, src) { }
    public Parser(List<Tok> toks, int start, string src) { t = toks; p = start; this.src = src; }

    Tok Cur => p < t.Count ? t[p] : null;
    Tok At(int i) => i < t.Count ? t[i] : null;
    public static SqlErr Syntax(Tok k) => new(102, $"Incorrect syntax near '{k?.Text ?? "end of batch"}'.", 15);

    bool IsStart(int i)
    {
        var k = At(i);
        if (k == null || k.Kind != K.Word || !Start.Contains(k.Text)) return false;
        if (!k.Is("WITH")) return true;
        if (At(i + 1)?.Name != true) return false;
        if (At(i + 2)?.Is("AS") == true) return true;
        if (At(i + 2)?.Op("(") != true) return false;
        int j = i + 2; Skip(ref j);
        return At(j)?.Is("AS") == true;
    }

    void Skip(ref int j)   // j at '(' -> past the matching ')'
    {
        int d = 0;
        do { if (t[j].Op("(")) d++; else if (t[j].Op(")")) d--; j++; } while (d > 0 && j < t.Count);
    }

    public List<St> Batch()
    {
        var r = new List<St>();
        var f = Cur;
        if (f != null && (f.Kind == K.Id || f.Kind == K.Word && !Start.Contains(f.Text))) r.Add(Exec());
        while (true)
        {
            while (Cur?.Op(";") == true) p++;
            if (Cur == null) return r;
            r.Add(Stmt());
        }
    }

    List<Tok> ReadExpr(bool comma = false)
    {
        int d = 0, cs = 0; var r = new List<Tok>();
        while (p < t.Count)
        {
            var k = t[p];
            if (d == 0)
            {
                if (k.Op(";") || k.Op(")") || comma && k.Op(",")) break;
                if (k.Is("CASE")) cs++;
                else if (k.Is("END") && cs > 0) cs--;
                else if (cs == 0 && IsStart(p)) break;
            }
            if (k.Op("(")) d++; else if (k.Op(")")) d--;
            r.Add(k); p++;
        }
        return r;
    }

    St ReadSql()
    {
        int s = p; string kind = t[p].Op("(") ? "SELECT" : t[p++].U;
        if (kind == "WITH")
        {
            while (p < t.Count)
            {
                p++; if (Cur?.Op("(") == true) Skip(ref p);
                p++; if (Cur?.Op("(") == true) Skip(ref p);
                if (Cur?.Op(",") != true) break;
                p++;
            }
            kind = Cur?.U ?? ""; p++;
        }
        int d = 0, cs = 0; bool set = false, body = false;
        for (; p < t.Count; p++)
        {
            var k = t[p];
            if (d == 0)
            {
                if (k.Op(";")) break;
                if (k.Is("CASE")) cs++;
                else if (k.Is("END")) { if (cs == 0) break; cs--; }
                else if (cs == 0 && IsStart(p))
                {
                    var pv = t[p - 1];
                    if (k.Is("SELECT") && (pv.Is("UNION") || pv.Is("ALL") || pv.Is("EXCEPT") || pv.Is("INTERSECT") || kind == "INSERT" && !body)) body = true;
                    else if (k.Is("SET") && kind == "UPDATE" && !set) set = true;
                    else if (!(kind is "CREATE" or "ALTER" && (pv.Is("ON") || pv.Is("DELETE") || pv.Is("UPDATE")) || kind == "DROP" && k.Is("IF"))) break;
                }
                else if (k.Is("VALUES")) body = true;
            }
            if (k.Op("(")) d++;
            else if (k.Op(")")) { if (d == 0) break; d--; }
        }
        return new St { K = "SQL", T = t.GetRange(s, p - s) };
    }

    string OptName() => Cur != null && (Cur.Name || Cur.Kind == K.Var) && !IsStart(p) ? t[p++].Text : null;

    public string Dotted()
    {
        var sb = new StringBuilder(t[p++].Text);
        while (Cur?.Op(".") == true) { p++; sb.Append('.'); if (Cur?.Name == true) sb.Append(t[p++].Text); }
        return sb.ToString();
    }

    public string TypeText()
    {
        var ty = Dotted().ToLowerInvariant();
        if (Cur?.Op("(") == true) { int s = p; Skip(ref p); ty += "(" + string.Join(",", t.GetRange(s + 1, p - s - 2).Where(x => !x.Op(","))) + ")"; }
        return ty;
    }

    void Expect(string w) { if (Cur?.Is(w) != true) throw Syntax(Cur); p++; }

    List<St> Block(string end)
    {
        var r = new List<St>();
        while (true)
        {
            while (Cur?.Op(";") == true) p++;
            if (Cur == null) throw Syntax(null);
            if (Cur.Is("END")) { p++; if (end != null) Expect(end); return r; }
            r.Add(Stmt());
        }
    }

    St Stmt()
    {
        while (Cur?.Op(";") == true) p++;
        var k = Cur ?? throw Syntax(null);
        if (k.Op("(")) return ReadSql();
        if (k.Kind != K.Word) throw Syntax(k);
        switch (k.U)
        {
            case "BEGIN":
                p++;
                if (Cur?.Is("TRAN") == true || Cur?.Is("TRANSACTION") == true) { p++; return new St { K = "BEGINTRAN", Name = OptName() }; }
                if (Cur?.Is("TRY") == true)
                {
                    p++; var tb = Block("TRY"); Expect("BEGIN"); Expect("CATCH");
                    return new St { K = "TRY", Body = tb, Else = new St { K = "BLOCK", Body = Block("CATCH") } };
                }
                return new St { K = "BLOCK", Body = Block(null) };
            case "IF":
            case "WHILE":
                {
                    p++; var c = ReadExpr(); var then = Stmt(); St el = null;
                    int q = p; while (At(q)?.Op(";") == true) q++;
                    if (k.U == "IF" && At(q)?.Is("ELSE") == true) { p = q + 1; el = Stmt(); }
                    return new St { K = k.U, T = c, Body = new() { then }, Else = el };
                }
            case "DECLARE":
                {
                    p++; var b = new List<St>();
                    do
                    {
                        var name = t[p++].Text;
                        if (Cur?.Is("AS") == true) p++;
                        if (Cur?.Is("TABLE") == true) { p++; int s = p; Skip(ref p); b.Add(new St { K = "DECLARE", Name = name, Type = "table", T = t.GetRange(s, p - s) }); continue; }
                        if (Cur?.Is("CURSOR") == true) throw new SqlErr(50000, "Cursors are not supported by the SQL Server stand-in.");
                        var ty = TypeText(); List<Tok> init = null;
                        if (Cur?.Op("=") == true) { p++; init = ReadExpr(true); }
                        b.Add(new St { K = "DECLARE", Name = name, Type = ty, T = init });
                    } while (Cur?.Op(",") == true && p++ >= 0);
                    return b.Count == 1 ? b[0] : new St { K = "BLOCK", Body = b };
                }
            case "SET":
                {
                    p++;
                    if (Cur?.Kind == K.Var) { var name = t[p++].Text; var op = t[p++].Text; return new St { K = "SET", Name = name, Type = op, T = ReadExpr() }; }
                    var o = new List<Tok>();
                    while (Cur != null && !Cur.Op(";") && !IsStart(p)) o.Add(t[p++]);
                    return new St { K = "SETOPT", T = o };
                }
            case "RETURN": p++; return new St { K = "RETURN", T = ReadExpr() };
            case "EXEC":
            case "EXECUTE":
                p++;
                if (Cur?.Op("(") == true) { p++; var e = ReadExpr(); p++; return new St { K = "EXECSQL", T = e }; }
                return Exec();
            case "BREAK": case "CONTINUE": p++; return new St { K = k.U };
            case "COMMIT":
            case "ROLLBACK":
            case "SAVE":
                p++;
                if (Cur?.Is("TRAN") == true || Cur?.Is("TRANSACTION") == true || Cur?.Is("WORK") == true) p++;
                return new St { K = k.U, Name = OptName() };
            // The statement becomes a NOP whose tokens up to the next statement keyword are
            // dropped, so PRINT's expression and WAITFOR's delay are never seen. SQL Server
            // returns PRINT's text as a message and WAITFOR waits.
            case "PRINT": case "WAITFOR": case "DBCC": case "GO": p++; ReadExpr(); return new St { K = "NOP" };
            case "RAISERROR": case "THROW": p++; return new St { K = k.U == "THROW" ? "THROW" : "RAISE", T = ReadExpr() };
            case "USE": p++; return new St { K = "USE", Name = Dotted() };
            case "CREATE":
            case "ALTER":
                {
                    int i = p + 1; if (At(i)?.Is("OR") == true) i += 2;
                    if (At(i)?.U is "PROC" or "PROCEDURE" or "FUNCTION" or "VIEW" or "TRIGGER")
                    {
                        // The object's text runs from CREATE or ALTER to the end of the batch, and
                        // parsing ends here even when other statements came before it. SQL Server
                        // requires CREATE or ALTER of a procedure, function, view or trigger to
                        // start its batch.
                        var st = new St { K = "OBJ", Text = src[k.Pos..] }; p = t.Count; return st;
                    }
                    return ReadSql();
                }
            case "SELECT": case "INSERT": case "UPDATE": case "DELETE": case "WITH": case "DROP": case "TRUNCATE": case "MERGE":
                return ReadSql();
        }
        throw Syntax(k);
    }

    St Exec()
    {
        string rc = null;
        if (Cur?.Kind == K.Var && At(p + 1)?.Op("=") == true) { rc = Cur.Text; p += 2; }
        var st = new St { K = "EXEC", Type = rc, Name = Dotted(), Args = new() };
        while (Cur != null && !Cur.Op(";") && !IsStart(p))
        {
            string pn = null;
            if (Cur.Kind == K.Var && At(p + 1)?.Op("=") == true) { pn = Cur.Text; p += 2; }
            var v = ReadExpr(true); bool o = false;
            if (v.Count > 1 && (v[^1].Is("OUTPUT") || v[^1].Is("OUT"))) { o = true; v.RemoveAt(v.Count - 1); }
            st.Args.Add((pn, v, o));
            if (Cur?.Op(",") == true) p++; else break;
        }
        return st;
    }

    /// <summary>Parses CREATE/ALTER PROCEDURE, FUNCTION or VIEW text.</summary>
    public static Routine Routine(string text)
    {
        var t = Lexer.Lex(text); var ps = new Parser(t, 1, text);
        bool alter = t[0].Is("ALTER") || ps.Cur.Is("OR");
        if (ps.Cur.Is("OR")) ps.p += 2;
        var kind = ps.t[ps.p++].U;
        var r = new Routine { Kind = kind is "PROC" or "PROCEDURE" ? "P" : kind == "VIEW" ? "V" : kind == "FUNCTION" ? "FN" : throw new SqlErr(50000, "Triggers are not supported by the SQL Server stand-in."), Name = ps.Dotted(), Alter = alter };
        // A procedure group number after the name (name;1) is skipped, so the numbered procedures
        // of one group all share one name here. SQL Server keeps each number apart.
        if (ps.Cur?.Op(";") == true) ps.p += 2;
        bool paren = ps.Cur?.Op("(") == true; if (paren) ps.p++;
        while (ps.Cur?.Kind == K.Var)
        {
            var n = ps.t[ps.p++].Text; if (ps.Cur.Is("AS")) ps.p++;
            var ty = ps.TypeText(); List<Tok> def = null; bool o = false;
            if (ps.Cur.Is("VARYING")) ps.p++;
            if (ps.Cur.Op("=")) { ps.p++; def = new() { ps.t[ps.p++] }; if (def[0].Op("-")) def.Add(ps.t[ps.p++]); }
            while (ps.Cur.Is("OUT") || ps.Cur.Is("OUTPUT") || ps.Cur.Is("READONLY")) { o |= !ps.Cur.Is("READONLY"); ps.p++; }
            r.Ps.Add((n, ty, def, o));
            if (ps.Cur.Op(",")) ps.p++;
        }
        if (paren) ps.p++;
        if (r.Kind == "FN")
        {
            ps.Expect("RETURNS");
            if (ps.Cur.Is("TABLE")) { r.Kind = "IF"; ps.p++; }
            else if (ps.Cur.Kind == K.Var) throw new SqlErr(50000, "Multi-statement table-valued functions are not supported by the SQL Server stand-in.");
            else r.Ret = ps.TypeText();
        }
        if (ps.Cur.Is("WITH"))
            do { ps.p++; ps.p += ps.Cur.Is("EXECUTE") || ps.Cur.Is("EXEC") ? 3 : 1; } while (ps.Cur.Op(","));
        ps.Expect("AS");
        if (r.Kind == "IF")
        {
            if (ps.Cur.Is("RETURN")) ps.p++;
            int s = ps.p, e = t.Count;
            if (ps.Cur.Op("(")) { ps.Skip(ref ps.p); s++; e = ps.p - 1; }
            r.Select = t.GetRange(s, e - s);
        }
        else if (r.Kind == "V") r.Select = t.GetRange(ps.p, t.Count - ps.p);
        else r.Body = ps.Batch();
        return r;
    }
}
