// SQL Server stand-in: translates one T-SQL statement into SQLite SQL.
//
// Supported T-SQL (what the stand-in understands; anything else reaches SQLite as it is):
// - Names: [x] and "x" quoting; Schema.Table / [Schema].[Table] (any schema, case-insensitive) become the SQLite
//   table "Schema.Table"; an unqualified table is dbo.Table; a table named without an alias gets its own name as
//   alias, so Table.Column and Schema.Table.Column work; #temp tables and @table variables are SQLite temp tables
//   dropped at the end of the request; CTE names; db..table and db.Schema.Table ignore the database part.
// - Statements: SELECT (DISTINCT, TOP n / TOP (n) / TOP (@n) -> LIMIT, OFFSET .. ROWS FETCH NEXT .. ROWS ONLY,
//   CTEs incl. recursive ones, UNION/EXCEPT/INTERSECT, window functions such as ROW_NUMBER() OVER / COUNT(*) OVER(),
//   alias = expr items, SELECT @v = expr assignments, SELECT .. INTO #t), INSERT .. VALUES / SELECT / DEFAULT VALUES,
//   UPDATE and DELETE incl. the T-SQL join forms UPDATE a SET .. FROM T a JOIN .. and DELETE a FROM T a JOIN ..,
//   OUTPUT INSERTED.x / DELETED.x (-> RETURNING), table hints WITH (NOLOCK) and OPTION (..) are dropped.
// - DDL: CREATE/ALTER/DROP TABLE (IDENTITY -> INTEGER PRIMARY KEY AUTOINCREMENT, PRIMARY KEY, UNIQUE, DEFAULT,
//   NOT NULL; text and uniqueidentifier columns COLLATE NOCASE; FOREIGN KEY and CHECK are ignored), CREATE [UNIQUE]
//   INDEX (incl. filtered), ALTER TABLE ADD column / ADD CONSTRAINT PRIMARY KEY|UNIQUE / ADD DEFAULT .. FOR col /
//   DROP COLUMN, ALTER DATABASE (ignored), TRUNCATE,
//   CREATE SCHEMA, CREATE/DROP DATABASE, USE, CREATE [OR ALTER] VIEW / PROCEDURE / FUNCTION (scalar and inline
//   table-valued; see Session for the procedure language: DECLARE, SET, IF/ELSE, WHILE, BREAK, CONTINUE,
//   BEGIN..END, BEGIN TRY/CATCH, RETURN, EXEC, RAISERROR, THROW, transactions and savepoints).
// - Functions: ISNULL, COALESCE, NULLIF, IIF, CAST/CONVERT/TRY_CAST (BIT, INT, BIGINT, FLOAT, DECIMAL(p,s), MONEY,
//   [N]VARCHAR(n|max) with CONVERT date styles, DATE, DATETIME, DATETIME2, UNIQUEIDENTIFIER, VARBINARY), GETDATE,
//   SYSDATETIME, GETUTCDATE, CURRENT_TIMESTAMP, DATEADD, DATEDIFF, DATEPART, YEAR, MONTH, DAY, EOMONTH,
//   DATEFROMPARTS, LEN, DATALENGTH, LEFT, RIGHT, SUBSTRING, CHARINDEX, PATINDEX, REPLACE, REPLICATE, SPACE, REVERSE,
//   STUFF, UPPER, LOWER, LTRIM, RTRIM, TRIM, CONCAT, FORMAT, ROUND, ABS, CEILING, FLOOR, POWER, SQRT, SQUARE,
//   ISNUMERIC, NEWID, SCOPE_IDENTITY, @@IDENTITY, @@ROWCOUNT, @@TRANCOUNT, STRING_AGG, COUNT_BIG, OBJECT_ID, DB_ID,
//   DB_NAME, SCHEMA_ID, COL_LENGTH, ERROR_MESSAGE/NUMBER/SEVERITY, user scalar functions schema.f(..) and inline
//   table-valued functions in FROM; sys.objects/tables/views/procedures/schemas/columns/databases and
//   INFORMATION_SCHEMA.TABLES/COLUMNS/ROUTINES for IF [NOT] EXISTS guards.
// - String '+': a '+' becomes '||' when any operand of its '+' chain is a string: a literal, a string variable or
//   parameter, a column whose declared type is a string type (looked up by column name in the database), a string
//   function, a CAST/CONVERT to a string type, or a parenthesised concatenation. Otherwise it stays a numeric '+'.
// - Values: dates are stored as text 'yyyy-MM-dd HH:mm:ss.fff', bit as 0/1, uniqueidentifier as lower-case text,
//   decimal as SQLite REAL (rounded to the declared scale when sent).
// Not supported: CROSS/OUTER APPLY, PIVOT, MERGE, cursors, multi-statement table-valued functions, triggers,
// TOP n PERCENT (n < 100) / WITH TIES, LIKE [a-z] character classes, cross-database queries.
namespace SqlServerStandIn;

sealed class Node
{
    public Tok T; public List<Node> G; public List<string> P; public string Raw; public bool S;
    public bool W(string w) => Raw == null && T != null && T.Is(w);
    public bool O(string o) => Raw == null && T != null && T.Op(o);
}

sealed class Translator
{
    static HashSet<string> Set(string s) => new(s.Split(' '), StringComparer.OrdinalIgnoreCase);
    static readonly HashSet<string> Kw = Set("SELECT FROM WHERE GROUP ORDER BY HAVING UNION ALL EXCEPT INTERSECT JOIN INNER LEFT RIGHT FULL OUTER CROSS APPLY ON AND OR NOT IN IS NULL LIKE BETWEEN EXISTS CASE WHEN THEN ELSE END AS SET VALUES INTO INSERT UPDATE DELETE WITH OPTION FOR OFFSET FETCH OVER PARTITION DISTINCT TOP ASC DESC OUTPUT DEFAULT ANY SOME ESCAPE COLLATE PIVOT UNPIVOT LIMIT DECLARE IF WHILE BEGIN RETURN EXEC EXECUTE CREATE ALTER DROP TABLE PRIMARY KEY UNIQUE CHECK FOREIGN REFERENCES CONSTRAINT INDEX ROWS ROW ONLY NEXT FIRST");
    static readonly HashSet<string> HintWords = Set("NOLOCK READUNCOMMITTED UPDLOCK ROWLOCK HOLDLOCK READPAST TABLOCK TABLOCKX XLOCK PAGLOCK NOWAIT SERIALIZABLE READCOMMITTED REPEATABLEREAD FORCESEEK NOEXPAND");
    static readonly HashSet<string> StrFn = Set("UPPER LOWER LTRIM RTRIM TRIM SUBSTRING REPLACE LEFT RIGHT CONCAT CONCAT_WS REPLICATE SPACE REVERSE STUFF FORMAT CHAR NCHAR STRING_AGG DB_NAME NEWID ERROR_MESSAGE");
    static readonly HashSet<string> Reserved = Set("LIMIT GLOB REGEXP MATCH NOTNULL INDEXED RETURNING ABORT ATTACH DETACH PRAGMA VACUUM ANALYZE REINDEX RENAME INSTEAD CONFLICT AUTOINCREMENT DEFERRED IMMEDIATE EXCLUSIVE TEMP VIRTUAL WITHOUT NOTHING DO QUERY PLAN RAISE FAIL IGNORE ISNULL GENERATED ALWAYS MATERIALIZED FILTER WINDOW");
    static readonly HashSet<string> ListEnd = Set("FROM INTO WHERE GROUP ORDER UNION EXCEPT INTERSECT HAVING OPTION FOR OFFSET");
    /// <summary>
    /// DATALENGTH maps to SQLite's length, which counts the characters of text rather than bytes,
    /// so an nvarchar value gives half of SQL Server's DATALENGTH.
    /// </summary>
    static readonly Dictionary<string, string> Map = new(StringComparer.OrdinalIgnoreCase)
    {
        ["ISNULL"] = "ifnull", ["LEN"] = "tsql_len", ["DATALENGTH"] = "length", ["GETDATE"] = "getdate", ["SYSDATETIME"] = "getdate",
        ["GETUTCDATE"] = "getutcdate", ["SYSUTCDATETIME"] = "getutcdate", ["LEFT"] = "tsql_left", ["RIGHT"] = "tsql_right",
        ["SUBSTRING"] = "substr", ["COUNT_BIG"] = "count", ["STRING_AGG"] = "group_concat", ["CEILING"] = "ceil", ["LOG"] = "ln", ["NCHAR"] = "char",
    };

    readonly Session s; readonly Ctx c;
    readonly HashSet<string> ctes = new(StringComparer.OrdinalIgnoreCase);
    public readonly HashSet<string> Params = new();
    public List<string> Hints, Assign;
    public string Kind = "";
    public bool Dbs, Temp;
    Database Db => s.Db;

    public Translator(Session s, Ctx c) { this.s = s; this.c = c; }

    static string Q(string x) => "\"" + x.Replace("\"", "\"\"") + "\"";
    static Node At(List<Node> L, int i) => i >= 0 && i < L.Count ? L[i] : null;
    static Node R(string raw) => new() { Raw = raw };
    static string Last(Node n) => n.P?[^1] ?? n.T.Text;
    public static bool IsStr(string ty) => ty != null && (ty.Contains("char") || ty.Contains("text") || ty is "sysname" or "xml");

    public static List<Node> Nodes(List<Tok> t) { int i = 0; return Tree(t, ref i, false); }

    static List<Node> Tree(List<Tok> t, ref int i, bool inner)
    {
        var r = new List<Node>();
        while (i < t.Count)
        {
            var k = t[i++];
            if (k.Op("(")) { r.Add(new Node { G = Tree(t, ref i, true) }); continue; }
            if (k.Op(")")) { if (inner) return r; continue; }
            if (k.Kind == K.Id || k.Name && i < t.Count && t[i].Op("."))
            {
                var ps = new List<string> { k.Text };
                while (i + 1 < t.Count && t[i].Op(".") && (t[i + 1].Name || t[i + 1].Op("*") || t[i + 1].Op(".")))
                {
                    i++;
                    if (t[i].Op(".")) { ps.Add(""); continue; }
                    ps.Add(t[i++].Text);
                }
                r.Add(new Node { P = ps }); continue;
            }
            r.Add(new Node { T = k });
        }
        return r;
    }

    public static string TableName(Node n)
    {
        var p = n.P ?? new List<string> { n.T.Text };
        var name = p[^1];
        if (name.StartsWith('#') || name.StartsWith('@') || p.Count == 1 && name.StartsWith("sqlite_")) return name;
        var sc = p.Count > 1 ? p[^2] : "";
        return (sc == "" ? "dbo" : sc) + "." + name;
    }

    static List<List<Node>> Split(List<Node> g)
    {
        var r = new List<List<Node>> { new() };
        foreach (var n in g) if (n.O(",")) r.Add(new()); else r[^1].Add(n);
        return r;
    }

    static string TypeOf(List<Node> g, int i)
    {
        var n = At(g, i); if (n == null) return null;
        var ty = (n.P?[^1] ?? n.T.Text).ToLowerInvariant();
        if (At(g, i + 1)?.G is { } a) ty += "(" + string.Join(",", a.Where(x => !x.O(",")).Select(x => x.T?.Text ?? x.P?[0])).ToLowerInvariant() + ")";
        return ty;
    }

    void Ctes(List<Tok> t)
    {
        for (int i = 0; i + 3 < t.Count; i++)
            if ((t[i].Is("WITH") || t[i].Op(",")) && t[i + 1].Name && (t[i + 2].Is("AS") && t[i + 3].Op("(") || t[i].Is("WITH") && t[i + 2].Op("(")))
                ctes.Add(t[i + 1].Text);
    }

    public string Statement(List<Tok> toks)
    {
        toks = AssignSelect(toks);
        Ctes(toks);
        var L = Nodes(toks);
        while (L.Count == 1 && L[0].G != null) L = L[0].G;
        Strip(L);
        Kind = L.FirstOrDefault(n => n.T?.U is "SELECT" or "INSERT" or "UPDATE" or "DELETE")?.T.U ?? "";
        if (Kind == "SELECT") Hints = SelectHints(L);
        Rewrite(L);
        X(L);
        return E(L);
    }

    List<Tok> AssignSelect(List<Tok> t)
    {
        if (t.Count < 3 || !t[0].Is("SELECT")) return t;
        int i = 1;
        if (t[i].Is("DISTINCT") || t[i].Is("ALL")) i++;
        if (t[i].Is("TOP")) { i++; if (t[i].Op("(")) { int d = 0; do { if (t[i].Op("(")) d++; else if (t[i].Op(")")) d--; i++; } while (d > 0); } else i++; }
        if (!(i + 1 < t.Count && t[i].Kind == K.Var && t[i + 1].Op("="))) return t;
        Assign = new();
        var r = t.GetRange(0, i); int dd = 0; bool item = true;
        for (; i < t.Count; i++)
        {
            var k = t[i];
            if (dd == 0 && item && k.Kind == K.Var && i + 1 < t.Count && t[i + 1].Op("=")) { Assign.Add(k.Text); i++; item = false; continue; }
            item = false;
            if (k.Op("(")) dd++; else if (k.Op(")")) dd--; else if (dd == 0 && k.Op(",")) item = true;
            r.Add(k);
        }
        return r;
    }

    static void Strip(List<Node> L)
    {
        for (int i = 0; i < L.Count; i++)
        {
            var n = L[i];
            if (n.G == null) { if (n.W("OPTION") && At(L, i + 1)?.G != null) L.RemoveRange(i--, 2); continue; }
            if (n.G.Count > 0 && n.G.All(x => x.T != null && (HintWords.Contains(x.T.Text) || x.T.Op(","))))
            {
                int st = i > 0 && L[i - 1].W("WITH") ? i - 1 : i;
                L.RemoveRange(st, i - st + 1); i = st - 1; continue;
            }
            Strip(n.G);
        }
    }

    // ---- result column type hints for the outermost SELECT list ----
    List<string> SelectHints(List<Node> L)
    {
        int i = L.FindIndex(n => n.W("SELECT"));
        if (i < 0) return null;
        i++;
        if (At(L, i)?.W("DISTINCT") == true || At(L, i)?.W("ALL") == true) i++;
        if (At(L, i)?.W("TOP") == true) { i += 2; if (At(L, i)?.W("PERCENT") == true) i++; if (At(L, i)?.W("WITH") == true) i += 2; }
        var r = new List<string>();
        foreach (var it in Items(L, i))
        {
            if (it.Any(n => n.O("*") || n.P?[^1] == "*")) break;
            r.Add(Hint(StripAlias(it)));
        }
        return r;
    }

    static bool End(Node n) => n.T != null && (n.T.Kind == K.Word && ListEnd.Contains(n.T.Text) || n.T.Op(";")) || n.Raw?.StartsWith("LIMIT") == true;

    static List<List<Node>> Items(List<Node> L, int i)
    {
        var r = new List<List<Node>> { new() };
        for (; i < L.Count && !End(L[i]); i++) if (L[i].O(",")) r.Add(new()); else r[^1].Add(L[i]);
        return r;
    }

    static List<Node> StripAlias(List<Node> it)
    {
        if (it.Count > 2 && it[1].O("=") && (it[0].P != null || it[0].T?.Kind is K.Word or K.Str)) return it.GetRange(2, it.Count - 2);
        if (it.Count > 2 && it[^2].W("AS")) return it.GetRange(0, it.Count - 2);
        var l = At(it, it.Count - 1);
        if (it.Count > 1 && it[^2].T?.Kind != K.Op && (l.P?.Count == 1 || l.T?.Kind == K.Str || l.T?.Kind == K.Word && !Kw.Contains(l.T.Text)))
            return it.GetRange(0, it.Count - 1);
        return it;
    }

    string VarType(string v) => v.StartsWith("@@") ? "int" : c.V.TryGetValue(v, out var x) ? x.Type : null;

    string Hint(List<Node> it)
    {
        if (it.Count == 0) return null;
        var f = it[0];
        if (it.Count == 1)
            return f.T?.Kind == K.Var ? VarType(f.T.Text) : f.P != null ? Db.ColType(f.P[^1]) : f.T?.Kind == K.Word ? Db.ColType(f.T.Text) : null;
        if (it.Count != 2 || it[1].G == null) return null;
        var g = it[1].G;
        if (f.P != null) return Db.Routine(f.P)?.Ret;
        switch (f.T?.U)
        {
            case "CAST": case "TRY_CAST": { int a = g.FindIndex(x => x.W("AS")); return a < 0 ? null : TypeOf(g, a + 1); }
            case "CONVERT": case "TRY_CONVERT": return TypeOf(g, 0);
            case "GETDATE": case "SYSDATETIME": case "GETUTCDATE": case "SYSUTCDATETIME": case "DATEADD": case "EOMONTH": case "DATEFROMPARTS": return "datetime";
            case "COUNT": case "ROW_NUMBER": case "RANK": case "DENSE_RANK": case "NTILE": case "DATEDIFF": case "LEN": case "CHARINDEX":
            case "DATEPART": case "YEAR": case "MONTH": case "DAY": return "int";
            case "COUNT_BIG": return "bigint";
            case "ISNULL": case "COALESCE": case "MAX": case "MIN": case "SUM": case "ABS": case "ROUND": return Hint(Split(g)[0]);
        }
        return null;
    }

    // ---- statement-level rewrites ----
    static Node FindTable(List<Node> L, int f, string x)
    {
        for (int i = f + 1; i < L.Count && !L[i].W("WHERE"); i++)
        {
            var n = L[i]; var p = L[i - 1];
            if (!(p.W("FROM") || p.W("JOIN") || p.O(",")) || !(n.P != null || n.T?.Kind == K.Word)) continue;
            var a = At(L, i + 1); if (a?.W("AS") == true) a = At(L, i + 2);
            var alias = a != null && (a.P?.Count == 1 || a.T?.Kind == K.Word && !Kw.Contains(a.T.Text)) ? Last(a) : Last(n);
            if (alias.Equals(x, StringComparison.OrdinalIgnoreCase)) return new Node { P = n.P, T = n.T };
        }
        return null;
    }

    void Rewrite(List<Node> L)
    {
        if (L.Count < 2) return;
        if (L[0].W("DELETE"))
        {
            if (!L[1].W("FROM")) L.Insert(1, new Node { T = new Tok(K.Word, "FROM") });
            int f = L.FindIndex(2, n => n.W("FROM"));
            if (f < 0) return;
            var x = Last(L[2]); var t = FindTable(L, f, x) ?? L[2];
            var sub = new List<Node> { new() { T = new Tok(K.Word, "SELECT") }, R(Q(x) + ".rowid") };
            sub.AddRange(L.Skip(f));
            L.RemoveRange(2, L.Count - 2);
            L.AddRange(new[] { t, R("WHERE rowid IN"), new Node { G = sub } });
        }
        else if (L[0].W("UPDATE"))
        {
            int set = L.FindIndex(n => n.W("SET")), f = set < 0 ? -1 : L.FindIndex(set, n => n.W("FROM"));
            if (f < 0) return;
            var x = Last(L[1]); var t = FindTable(L, f, x);
            if (t == null) return;
            int w = L.FindIndex(f, n => n.W("WHERE"));
            var cond = new List<Node> { new() { T = new Tok(K.Word, "WHERE") }, R($"\"__u\".rowid = {Q(x)}.rowid") };
            if (w >= 0) { cond.Add(R("AND")); cond.Add(new Node { G = L.GetRange(w + 1, L.Count - w - 1) }); L.RemoveRange(w, L.Count - w); }
            L.AddRange(cond);
            L[1] = t; L.Insert(2, R("AS \"__u\""));
        }
        else if (L[0].W("SELECT") && L.FindIndex(n => n.W("INTO")) is var i and > 0)
        {
            var name = TableName(L[i + 1]); L.RemoveRange(i, 2);
            Temp = name[0] is '#' or '@';
            L.Insert(0, R($"CREATE {(Temp ? "TEMP " : "")}TABLE {Q(name)} AS"));
            Kind = "CREATE";
        }
    }

    // ---- expression-level translation of one nesting level ----
    void X(List<Node> L)
    {
        bool from = false, tbl = false, alias = false, set = false;
        for (int i = 0; i < L.Count; i++)
        {
            var n = L[i];
            if (n.Raw != null) continue;
            var nx = At(L, i + 1);
            if (n.G != null) { X(n.G); tbl = false; continue; }
            bool call = nx?.G != null && nx.Raw == null;
            if (tbl && (n.P != null || n.T.Kind == K.Var || n.T.Name && !Kw.Contains(n.T.Text))) { Table(L, i, alias); tbl = false; continue; }
            if (n.P != null)
            {
                if (call) Call(L, i);
                else if (set && nx?.O("=") == true && (L[i - 1].W("SET") || L[i - 1].O(","))) n.Raw = Q(n.P[^1]);
                continue;
            }
            var t = n.T;
            if (t.Kind == K.Op) { if (t.Text == "," && from) tbl = alias = true; continue; }
            if (t.Kind != K.Word) continue;
            if (call && (!Kw.Contains(t.Text) || t.U is "LEFT" or "RIGHT")) { Call(L, i); continue; }
            switch (t.U)
            {
                case "FROM": from = tbl = alias = true; set = false; break;
                case "JOIN": tbl = alias = true; break;
                case "INTO": tbl = true; alias = false; break;
                case "UPDATE": if (i == 0) tbl = alias = true; break;
                case "INSERT": if (nx != null && !nx.W("INTO")) { tbl = true; alias = false; n.Raw = "INSERT INTO"; } break;
                case "SET": set = true; from = false; break;
                case "WHERE": case "GROUP": case "ORDER": case "HAVING": case "ON": case "UNION": case "EXCEPT": case "INTERSECT": case "VALUES": from = false; break;
                case "SELECT": from = false; Select(L, i); break;
                case "OFFSET": Offset(L, i); break;
                case "OUTPUT": Output(L, i); i--; break;
                case "CURRENT_TIMESTAMP": n.Raw = "getdate()"; break;
                // The COLLATE clause is dropped, so comparisons keep the column's NOCASE collation
                // even where SQL Server would follow a case-sensitive collation named here.
                case "COLLATE": n.Raw = ""; if (nx != null) nx.Raw = ""; break;
            }
        }
        Concat(L);
    }

    void Table(List<Node> L, int i, bool alias)
    {
        var n = L[i];
        var p = n.P ?? new List<string> { n.T.Text };
        int next = i + 1;
        if (alias && At(L, i + 1)?.G != null) { Tvf(L, i, p); next++; }
        else
        {
            var full = p.Count == 1 && ctes.Contains(p[0]) ? p[0] : TableName(n);
            n.Raw = Q(full);
            Dbs |= full.Equals("sys.databases", StringComparison.OrdinalIgnoreCase);
        }
        var a = At(L, next);
        bool has = a != null && (a.Raw?.StartsWith("AS ") == true || a.W("AS") || a.P?.Count == 1 || a.T?.Kind == K.Str || a.Raw == null && a.T?.Kind == K.Word && !Kw.Contains(a.T.Text));
        if (alias && !has) n.Raw += " AS " + Q(p[^1]);
    }

    void Tvf(List<Node> L, int i, List<string> p)
    {
        var r = Db.Routine(p);
        if (r?.Kind != "IF") throw new SqlErr(208, $"Invalid object name '{string.Join(".", p)}'.");
        var args = Split(L[i + 1].G);
        var vals = new Dictionary<string, Node>(StringComparer.OrdinalIgnoreCase);
        for (int k = 0; k < r.Ps.Count; k++)
        {
            var a = k < args.Count && args[k].Count > 0 && !args[k][0].W("DEFAULT") ? args[k] : null;
            string v;
            if (a != null) { X(a); v = "(" + E(a) + ")"; }
            else v = r.Ps[k].Def == null ? "NULL" : E(Nodes(r.Ps[k].Def));
            vals[r.Ps[k].N] = new Node { Raw = v, S = IsStr(r.Ps[k].T) };
        }
        Ctes(r.Select);
        var body = Nodes(r.Select);
        Sub(body, vals); Strip(body); X(body);
        L[i].Raw = "(" + E(body) + ")"; L[i + 1].Raw = "";
    }

    static void Sub(List<Node> L, Dictionary<string, Node> v)
    {
        for (int i = 0; i < L.Count; i++)
            if (L[i].G != null) Sub(L[i].G, v);
            else if (L[i].T?.Kind == K.Var && v.TryGetValue(L[i].T.Text, out var x)) L[i] = new Node { Raw = x.Raw, S = x.S };
    }

    void Call(List<Node> L, int i)
    {
        var n = L[i]; var g = L[i + 1]; var a = g.G;
        if (n.P != null)
        {
            var r = Db.Routine(n.P);
            n.Raw = Q(r != null ? Database.Norm(r.Name) : string.Join(".", n.P));
            n.S = IsStr(r?.Ret);
            X(a); return;
        }
        var u = n.T.U;
        switch (u)
        {
            // TRY_CAST is translated exactly like CAST. SQLite's integer or real cast of text that
            // isn't a number yields 0, where SQL Server's CAST fails and TRY_CAST gives NULL. No
            // range check is made for smallint or tinyint either.
            case "CAST":
            case "TRY_CAST":
                {
                    int k = a.FindIndex(x => x.W("AS")); var e = a.GetRange(0, k); X(e);
                    Cast(n, E(e), TypeOf(a, k + 1), null); g.Raw = ""; return;
                }
            // TRY_CONVERT likewise behaves exactly as CONVERT, with no NULL on a failed
            // conversion.
            case "CONVERT":
            case "TRY_CONVERT":
                {
                    var sp = Split(a); X(sp[1]); if (sp.Count > 2) X(sp[2]);
                    Cast(n, E(sp[1]), TypeOf(sp[0], 0), sp.Count > 2 ? E(sp[2]) : null); g.Raw = ""; return;
                }
            case "DATEADD": case "DATEDIFF": case "DATEPART": case "DATENAME": a[0].Raw = "'" + Last(a[0]) + "'"; break;
            // IDENT_CURRENT drops its table argument. Like SCOPE_IDENTITY, it returns SQLite's
            // last inserted rowid on the connection, whereas SQL Server returns the last identity
            // of that table from any session, and SCOPE_IDENTITY counts only the current scope.
            case "SCOPE_IDENTITY": case "IDENT_CURRENT": n.Raw = "last_insert_rowid"; a.Clear(); break;
            default: if (Map.TryGetValue(u, out var m)) n.Raw = m; break;
        }
        X(a);
        var first = Split(a);
        n.S = StrFn.Contains(u) || u is "ISNULL" or "COALESCE" && OpStr(first[0], 0) || u == "IIF" && first.Count > 1 && OpStr(first[1], 0);
    }

    static void Cast(Node n, string e, string ty, string style)
    {
        var b = ty.Split('(')[0];
        var args = ty.Contains('(') ? ty[(ty.IndexOf('(') + 1)..^1].Split(',') : Array.Empty<string>();
        n.S = IsStr(b);
        // Casting to uniqueidentifier only lower-cases the value, with no check that it is a GUID,
        // where SQL Server fails on text that isn't one.
        n.Raw = b switch
        {
            "bit" => $"tsql_bit({e})",
            "int" or "bigint" or "smallint" or "tinyint" => $"CAST({e} AS INTEGER)",
            "float" or "real" => $"CAST({e} AS REAL)",
            "decimal" or "numeric" or "money" or "smallmoney" => $"round(CAST({e} AS REAL), {(args.Length > 1 ? args[1] : b.Contains("money") ? "4" : "0")})",
            "datetime" or "datetime2" or "smalldatetime" or "datetimeoffset" => $"tsql_dt({e})",
            "date" => $"tsql_date({e})",
            "uniqueidentifier" => $"lower({e})",
            "varbinary" or "binary" or "image" => $"CAST({e} AS BLOB)",
            _ when n.S => $"tsql_str({e}, {style ?? "NULL"}, {(args.Length > 0 && int.TryParse(args[0], out var len) ? len : -1)})",
            _ => e
        };
    }

    void Select(List<Node> L, int i)
    {
        int j = i + 1;
        if (At(L, j)?.W("DISTINCT") == true || At(L, j)?.W("ALL") == true) j++;
        if (At(L, j)?.W("TOP") == true)
        {
            var lim = L[j + 1]; int rm = 2;
            bool pct = At(L, j + 2)?.W("PERCENT") == true;   // TOP 100 PERCENT (views) keeps every row
            if (pct) rm++;
            if (At(L, j + rm)?.W("WITH") == true) rm += 2;
            if (lim.G != null) X(lim.G);
            var ls = E(lim);
            L.RemoveRange(j, rm);
            int k = j;
            while (k < L.Count && !(L[k].W("UNION") || L[k].W("EXCEPT") || L[k].W("INTERSECT") || L[k].O(";"))) k++;
            if (!pct) L.Insert(k, R("LIMIT " + ls));
        }
        for (int k = j, st = j; k <= L.Count; k++)   // T-SQL "alias = expr" select items
        {
            bool end = k == L.Count || End(L[k]);
            if (!end && !L[k].O(",")) continue;
            var f = At(L, st);
            if (k - st > 2 && L[st + 1].O("=") && (f.P?.Count == 1 || f.T?.Kind == K.Str || f.T?.Kind == K.Word && !Kw.Contains(f.T.Text)))
            {
                L.RemoveRange(st, 2); k -= 2;
                L.Insert(k++, R("AS " + Q(Last(f))));
            }
            if (end) break;
            st = k + 1;
        }
    }

    void Offset(List<Node> L, int i)
    {
        int j = i + 1; var off = new List<Node>();
        while (j < L.Count && !L[j].W("ROW") && !L[j].W("ROWS")) off.Add(L[j++]);
        j++;
        List<Node> fe = null;
        if (At(L, j)?.W("FETCH") == true)
        {
            j += 2; fe = new();
            while (j < L.Count && !L[j].W("ROW") && !L[j].W("ROWS")) fe.Add(L[j++]);
            j += 2;
        }
        X(off); if (fe != null) X(fe);
        L[i] = R($"LIMIT {(fe == null ? "-1" : "(" + E(fe) + ")")} OFFSET ({E(off)})");
        L.RemoveRange(i + 1, Math.Min(j, L.Count) - i - 1);
    }

    void Output(List<Node> L, int i)
    {
        int j = i + 1;
        while (j < L.Count && !(L[j].W("VALUES") || L[j].W("SELECT") || L[j].W("FROM") || L[j].W("WHERE") || L[j].W("DEFAULT"))) j++;
        var items = L.GetRange(i + 1, j - i - 1);
        // DELETED.x becomes the plain column in RETURNING, which in SQLite reports the row after
        // an UPDATE. So it gives the new value where SQL Server's DELETED gives the old one.
        foreach (var n in items)
            if (n.P?.Count == 2 && (n.P[0].Equals("INSERTED", StringComparison.OrdinalIgnoreCase) || n.P[0].Equals("DELETED", StringComparison.OrdinalIgnoreCase)))
                n.Raw = n.P[1] == "*" ? "*" : Q(n.P[1]);
        L.RemoveRange(i, j - i);
        X(items);
        L.Add(R("RETURNING " + E(items)));
    }

    // ---- string '+' -> '||' ----
    static bool IsCall(List<Node> L, int j) =>
        At(L, j + 1)?.G != null && At(L, j) is { G: null } n && (n.P != null || n.Raw != null || n.T?.Kind == K.Word && (!Kw.Contains(n.T.Text) || n.T.U is "LEFT" or "RIGHT"));

    static bool Operand(Node n) => n.G != null || n.P != null || n.Raw is { Length: > 0 } and not "||" ||
        n.T != null && (n.T.Kind is K.Str or K.Num or K.Var or K.Bin || n.T.Kind == K.Word && (!Kw.Contains(n.T.Text) || n.T.U is "END" or "NULL"));

    bool OpStr(List<Node> L, int j)
    {
        var n = At(L, j);
        if (n == null) return false;
        if (IsCall(L, j)) return n.S;
        if (n.G != null) return n.G.Any(x => x.Raw == "||") || n.G.Count == 1 && OpStr(n.G, 0);
        if (n.Raw != null) return n.S;
        if (n.P != null) return IsStr(Db.ColType(n.P[^1]));
        return n.T.Kind switch { K.Str => true, K.Var => IsStr(VarType(n.T.Text)), K.Word => IsStr(Db.ColType(n.T.Text)), _ => false };
    }

    void Concat(List<Node> L)
    {
        var plus = new List<int>();
        for (int i = 1; i + 1 < L.Count; i++) if (L[i].O("+") && Operand(L[i - 1])) plus.Add(i);
        int RightEnd(int k) => IsCall(L, k + 1) ? k + 2 : k + 1;
        int LeftStart(int k) => k >= 2 && L[k - 1].G != null && IsCall(L, k - 2) ? k - 2 : k - 1;
        for (int a = 0, b; a < plus.Count; a = b + 1)
        {
            b = a; bool str = OpStr(L, LeftStart(plus[a])) || OpStr(L, plus[a] + 1);
            while (b + 1 < plus.Count && RightEnd(plus[b]) + 1 == plus[b + 1]) { b++; str |= OpStr(L, plus[b] + 1); }
            if (str) for (int k = a; k <= b; k++) L[plus[k]].Raw = "||";
        }
    }

    // ---- output ----
    string E(List<Node> L) => string.Join(" ", L.Select(E).Where(x => x.Length > 0));

    string E(Node n)
    {
        if (n.Raw != null) return n.Raw;
        if (n.G != null) return "(" + E(n.G) + ")";
        if (n.P != null) return string.Join(".", (n.P.Count > 2 ? n.P.Skip(n.P.Count - 2) : n.P).Select(x => x == "*" ? x : Q(x)));
        var t = n.T;
        return t.Kind switch
        {
            K.Str => "'" + t.Text.Replace("'", "''") + "'",
            K.Bin => "X'" + (t.Text.Length % 2 == 1 ? "0" : "") + t.Text + "'",
            K.Var => Var(t.Text),
            K.Word when Reserved.Contains(t.Text) => Q(t.Text),
            _ => t.Text
        };
    }

    string Var(string v)
    {
        if (!v.StartsWith("@@")) { Params.Add(v); return v; }
        // @@SPID, @@ERROR, @@FETCH_STATUS, @@SERVERNAME and @@VERSION are fixed values here;
        // @@ERROR stays 0 even after an error. @@ROWCOUNT and @@TRANCOUNT are written in as the
        // numbers they had when the statement was translated. Any other @@ name gives NULL, where
        // SQL Server reports an undeclared variable.
        return v.ToUpperInvariant() switch
        {
            "@@ROWCOUNT" => s.RowCount.ToString(), "@@TRANCOUNT" => s.TranCount.ToString(), "@@IDENTITY" => "last_insert_rowid()",
            "@@SPID" => "51", "@@FETCH_STATUS" => "-1", "@@ERROR" => "0", "@@SERVERNAME" => "'standin'",
            "@@VERSION" => "'Microsoft SQL Server stand-in over SQLite'", _ => "NULL"
        };
    }

    // ---- DDL ----
    public string CreateTable(List<Tok> toks)
    {
        var L = Nodes(toks);
        var name = TableName(L[2]); var temp = name[0] is '#' or '@' ? "TEMP " : "";
        if (L[3].W("AS")) { var rest = L.GetRange(4, L.Count - 4); X(rest); return $"CREATE {temp}TABLE {Q(name)} AS {E(rest)}"; }
        var defs = new List<string>(); string ident = null; List<string> pk = null;
        foreach (var el in Split(L[3].G))
        {
            if (el.Count == 0) continue;
            var w = el[el[0].W("CONSTRAINT") ? 2 : 0];
            if (w.W("PRIMARY")) pk = ColList(el);
            else if (w.W("UNIQUE")) defs.Add("UNIQUE (" + string.Join(", ", ColList(el).Select(Q)) + ")");
            else if (!(w.W("FOREIGN") || w.W("CHECK") || w.W("INDEX") || w.W("PERIOD")) && Column(el, ref ident, ref pk) is { } d) defs.Add(d);
        }
        // SQLite lets the identity column be the only primary key, so a key declared on other
        // columns becomes UNIQUE here. In either form SQLite lets the key's columns hold NULL
        // unless they are declared NOT NULL, unlike SQL Server.
        if (pk != null && !(pk.Count == 1 && pk[0].Equals(ident, StringComparison.OrdinalIgnoreCase)))
            defs.Add((ident != null ? "UNIQUE (" : "PRIMARY KEY (") + string.Join(", ", pk.Select(Q)) + ")");
        return $"CREATE {temp}TABLE {Q(name)} ({string.Join(", ", defs)})";
    }

    static List<string> ColList(List<Node> el) =>
        el.First(x => x.G != null).G.Where(x => x.P != null || x.T?.Kind == K.Word && !x.W("ASC") && !x.W("DESC")).Select(Last).ToList();

    string Column(List<Node> el, ref string ident, ref List<string> pk)
    {
        var col = Last(el[0]);
        // The computed column is left out of the table altogether, unlike SQL Server, which keeps
        // it and computes its value.
        if (At(el, 1)?.W("AS") == true) return null;   // computed column
        var ty = TypeOf(el, 1);
        bool id = false, nn = false, un = false; string def = null;
        // A column's own COLLATE clause is skipped in this loop, so a case-sensitive collation
        // declared on a text column still ends up as NOCASE.
        for (int j = At(el, 2)?.G != null ? 3 : 2; j < el.Count; j++)
        {
            var x = el[j];
            // IDENTITY's seed and increment are skipped, so the column counts up by AUTOINCREMENT
            // from 1 in steps of 1, whatever seed and step SQL Server would use.
            if (x.W("IDENTITY")) { id = true; if (At(el, j + 1)?.G != null) j++; }
            else if (x.W("NOT")) { nn = true; j++; }
            else if (x.W("DEFAULT"))
            {
                var d = new List<Node> { el[++j] };
                if (el[j].G == null && At(el, j + 1)?.G != null) d.Add(el[++j]);
                X(d); def = E(d);
            }
            else if (x.W("PRIMARY")) { pk = new() { col }; j++; }
            else if (x.W("UNIQUE")) un = true;
            else if (x.W("COLLATE") || x.W("CONSTRAINT")) j++;
            else if (x.W("REFERENCES") || x.W("CHECK") || x.W("FOREIGN")) break;
        }
        if (id) ident = col;
        var b = ty.Split('(')[0];
        var r = Q(col) + " " + (id ? "INTEGER PRIMARY KEY AUTOINCREMENT" : ty.Replace("(max)", ""));
        if (IsStr(b) || b == "uniqueidentifier") r += " COLLATE NOCASE";
        if (nn && !id) r += " NOT NULL";
        if (def != null) r += $" DEFAULT ({def})";
        return un ? r + " UNIQUE" : r;
    }

    public string CreateIndex(List<Tok> toks)
    {
        var L = Nodes(toks);
        int i = L.FindIndex(n => n.W("INDEX"));
        var tbl = TableName(L[i + 3]);
        var cols = string.Join(", ", Split(L[i + 4].G).Select(x => Q(Last(x[0])) + (x.Count > 1 ? " " + x[1].T.Text : "")));
        int w = L.FindIndex(i, n => n.W("WHERE")); var where = "";
        if (w > 0) { var e = L.Skip(w + 1).TakeWhile(n => !n.W("WITH") && !n.W("ON")).ToList(); X(e); where = " WHERE " + E(e); }
        return $"CREATE {(L.Take(i).Any(n => n.W("UNIQUE")) ? "UNIQUE " : "")}INDEX {Q(tbl + "." + Last(L[i + 1]))} ON {Q(tbl)} ({cols}){where}";
    }

    public List<string> AlterTable(List<Tok> toks)
    {
        var L = Nodes(toks); var name = TableName(L[2]); var tbl = Q(name); var r = new List<string>();
        int i = 3; if (At(L, i)?.W("WITH") == true) i += 2;
        if (At(L, i)?.W("ADD") == true)
            foreach (var el in Split(L.GetRange(i + 1, L.Count - i - 1)))
            {
                int k = el[0].W("CONSTRAINT") ? 2 : 0;
                // PRIMARY KEY and UNIQUE constraints added here become only a unique index. Its
                // columns can still hold NULL, and several rows may share NULL, whereas SQL Server
                // rejects NULL in a primary key and allows one NULL under a unique constraint.
                if (el[k].W("PRIMARY") || el[k].W("UNIQUE"))
                    r.Add($"CREATE UNIQUE INDEX {Q(name + "." + (k == 2 ? Last(el[1]) : "UQ" + r.Count))} ON {tbl} ({string.Join(", ", ColList(el).Select(Q))})");
                else if (el[k].W("DEFAULT") && el.FindIndex(x => x.W("FOR")) is var f and > 0)
                {
                    var d = el.GetRange(k + 1, f - k - 1); X(d);
                    r.Add(SetDefault(name, Last(el[f + 1]), E(d)));
                }
                else if (!(el[k].W("FOREIGN") || el[k].W("CHECK") || el[k].W("DEFAULT")))
                {
                    string id = null; List<string> pk = null;
                    if (Column(el, ref id, ref pk) is { } d) r.Add($"ALTER TABLE {tbl} ADD COLUMN {d}");
                }
            }
        else if (At(L, i)?.W("DROP") == true && At(L, i + 1)?.W("COLUMN") == true)
            foreach (var el in Split(L.GetRange(i + 2, L.Count - i - 2))) r.Add($"ALTER TABLE {tbl} DROP COLUMN {Q(Last(el[0]))}");
        // Any other ALTER TABLE form, such as ALTER COLUMN or DROP CONSTRAINT, yields an empty
        // list and so changes nothing, unlike SQL Server.
        return r;
    }

    /// <summary>ALTER TABLE .. ADD DEFAULT .. FOR col: rewrites the column's definition in the stored schema.</summary>
    string SetDefault(string table, string col, string expr)
    {
        var sql = (string)Db.Scalar("SELECT sql FROM sqlite_master WHERE type = 'table' AND name = $0", table);
        int at = sql.IndexOf(Q(col) + " ", StringComparison.OrdinalIgnoreCase), d = 0, i = at;
        for (bool q = false; at > 0 && i < sql.Length && !(d == 0 && !q && (sql[i] == ',' || sql[i] == ')')); i++)
            if (sql[i] == '"' || sql[i] == '\'') q = !q; else if (!q && sql[i] == '(') d++; else if (!q && sql[i] == ')') d--;
        if (at < 0) throw new SqlErr(207, $"Invalid column name '{col}'.");
        Db.Exec("PRAGMA writable_schema = ON; UPDATE sqlite_master SET sql = $0 WHERE type = 'table' AND name = $1; PRAGMA writable_schema = OFF",
            sql.Insert(i, $" DEFAULT ({expr})"), table);
        return $"PRAGMA schema_version = {Convert.ToInt64(Db.Scalar("PRAGMA schema_version")) + 1}";
    }

    public string View(Routine r)
    {
        Ctes(r.Select);
        var L = Nodes(r.Select); Strip(L); X(L);
        return $"CREATE VIEW {Q(Database.Norm(r.Name))} AS {E(L)}";
    }
}
