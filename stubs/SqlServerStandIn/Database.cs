// SQL Server stand-in: one SQLite database file (WAL mode) per SQL Server database (Initial Catalog); each session
// has its own connection to it. Holds the T-SQL built-in functions, the sys.* / INFORMATION_SCHEMA views, and the
// catalog of procedures, functions and schemas, kept in the table __tsql_objects so that it survives restarts.
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using SQLitePCL;

namespace SqlServerStandIn;

/// <summary>What the connections to one database share: its file, parsed routines and column types.</summary>
sealed class Catalog
{
    public string Name, File;
    public int Version;
    public readonly Dictionary<string, Routine> Routines = new(StringComparer.OrdinalIgnoreCase);
    public Dictionary<string, string> Cols;
}

/// <summary>One session's connection to one database.</summary>
sealed class Database : IDisposable
{
    public const string Canon = "yyyy-MM-dd HH:mm:ss.fff";
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    public readonly string Name;
    public readonly SqliteConnection C;
    readonly TdsServer srv;
    readonly Catalog cat;
    readonly Session owner;
    int version = -1;

    const string Names = "substr(name, instr(name, '.') + 1) COLLATE NOCASE AS name, objid(substr(name, 1, instr(name, '.') - 1)) AS schema_id";
    const string Tables = "FROM main.sqlite_master WHERE type IN ('table', 'view') AND name LIKE '%.%'";
    const string SysViews = $@"
CREATE TEMP VIEW ""sys.objects"" AS SELECT {Names}, objid(name) AS object_id, CASE type WHEN 'table' THEN 'U' ELSE 'V' END AS type {Tables}
  UNION ALL SELECT {Names}, objid(name), kind FROM __tsql_objects WHERE kind <> 'S';
CREATE TEMP VIEW ""sys.tables"" AS SELECT * FROM ""sys.objects"" WHERE type = 'U';
CREATE TEMP VIEW ""sys.views"" AS SELECT * FROM ""sys.objects"" WHERE type = 'V';
CREATE TEMP VIEW ""sys.procedures"" AS SELECT * FROM ""sys.objects"" WHERE type = 'P';
CREATE TEMP VIEW ""sys.schemas"" AS SELECT name COLLATE NOCASE AS name, objid(name) AS schema_id FROM (SELECT 'dbo' AS name
  UNION SELECT substr(name, 1, instr(name, '.') - 1) {Tables} UNION SELECT name FROM __tsql_objects WHERE kind = 'S');
CREATE TEMP VIEW ""sys.columns"" AS SELECT objid(m.name) AS object_id, p.name COLLATE NOCASE AS name, p.cid + 1 AS column_id
  FROM main.sqlite_master m JOIN pragma_table_info(m.name) p WHERE m.type IN ('table', 'view') AND m.name LIKE '%.%';
CREATE TEMP VIEW ""INFORMATION_SCHEMA.TABLES"" AS SELECT db_name() AS TABLE_CATALOG, substr(name, 1, instr(name, '.') - 1) COLLATE NOCASE AS TABLE_SCHEMA,
  substr(name, instr(name, '.') + 1) COLLATE NOCASE AS TABLE_NAME, CASE type WHEN 'table' THEN 'BASE TABLE' ELSE 'VIEW' END AS TABLE_TYPE {Tables};
CREATE TEMP VIEW ""INFORMATION_SCHEMA.COLUMNS"" AS SELECT t.TABLE_SCHEMA, t.TABLE_NAME, p.name COLLATE NOCASE AS COLUMN_NAME, p.type AS DATA_TYPE,
  p.cid + 1 AS ORDINAL_POSITION FROM ""INFORMATION_SCHEMA.TABLES"" t JOIN pragma_table_info(t.TABLE_SCHEMA || '.' || t.TABLE_NAME) p;
CREATE TEMP VIEW ""INFORMATION_SCHEMA.ROUTINES"" AS SELECT substr(name, 1, instr(name, '.') - 1) COLLATE NOCASE AS ROUTINE_SCHEMA,
  substr(name, instr(name, '.') + 1) COLLATE NOCASE AS ROUTINE_NAME, CASE kind WHEN 'P' THEN 'PROCEDURE' ELSE 'FUNCTION' END AS ROUTINE_TYPE
  FROM __tsql_objects WHERE kind <> 'S';
CREATE TEMP TABLE ""sys.databases""(name TEXT COLLATE NOCASE, database_id INTEGER);";

    public Database(TdsServer srv, Catalog cat, Session owner)
    {
        this.srv = srv; this.cat = cat; this.owner = owner; Name = cat.Name;
        C = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = cat.File, Pooling = false, DefaultTimeout = 1 }.ToString());
        C.Open();
        raw.sqlite3_progress_handler(C.Handle, 1000, _ => owner.Cancelled() ? 1 : 0, null);
        Functions();
        Exec("PRAGMA journal_mode = WAL; PRAGMA synchronous = NORMAL; CREATE TABLE IF NOT EXISTS __tsql_objects(name TEXT PRIMARY KEY COLLATE NOCASE, kind TEXT, def TEXT)");
        Exec(SysViews);
    }

    /// <summary>Registers the user scalar functions created since this connection last looked.</summary>
    public Database Fresh()
    {
        if (version == cat.Version) return this;
        version = cat.Version;
        foreach (var r in Query("SELECT name FROM __tsql_objects WHERE kind = 'FN'")) RegisterFn((string)r[0]);
        return this;
    }

    public void Dispose() => C.Dispose();

    /// <summary>Runs f again while another connection holds the write lock, until the request is cancelled.</summary>
    public T Busy<T>(Func<T> f)
    {
        for (var t = DateTime.UtcNow; ;)
            try { return f(); }
            catch (SqliteException e) when (e.SqliteErrorCode == 5 && DateTime.UtcNow - t < TimeSpan.FromSeconds(60) && !owner.Cancelled()) { }
    }

    SqliteCommand Cmd(string sql, object[] a)
    {
        var c = C.CreateCommand(); c.CommandText = sql;
        for (int i = 0; i < a.Length; i++) c.Parameters.AddWithValue("$" + i, a[i] ?? DBNull.Value);
        return c;
    }
    public int Exec(string sql, params object[] a) { using var c = Cmd(sql, a); return Busy(c.ExecuteNonQuery); }
    public object Scalar(string sql, params object[] a) { using var c = Cmd(sql, a); var v = Busy(c.ExecuteScalar); return v is DBNull ? null : v; }
    public List<object[]> Query(string sql, params object[] a)
    {
        using var c = Cmd(sql, a); using var r = Busy(c.ExecuteReader); var l = new List<object[]>();
        while (r.Read()) { var row = new object[r.FieldCount]; r.GetValues(row); l.Add(row); }
        return l;
    }

    // ---- catalog ----
    public static string Norm(string n)
    {
        var p = n.Split('.');
        // The database part of a three-part name is dropped and a missing schema becomes dbo, so
        // db.s.t and s.t name the same object here. SQL Server resolves a three-part name in that
        // other database and an unqualified name through the caller's default schema.
        return p.Length == 1 ? "dbo." + p[0] : (p[^2] == "" ? "dbo" : p[^2]) + "." + p[^1];
    }

    public Routine Routine(IEnumerable<string> parts) => Routine(string.Join(".", parts));

    public Routine Routine(string name)
    {
        name = Norm(name);
        lock (cat) if (cat.Routines.TryGetValue(name, out var r)) return r;
        if (Scalar("SELECT def FROM __tsql_objects WHERE name = $0 AND kind <> 'S'", name) is not string def) return null;
        var p = Parser.Routine(def); p.Name = name;
        lock (cat) return cat.Routines[name] = p;
    }

    void Forget(string name) { lock (cat) { cat.Routines.Remove(name); cat.Version++; } }

    public void Store(Routine r, string def)
    {
        var n = Norm(r.Name);
        if (!r.Alter && Scalar("SELECT 1 FROM __tsql_objects WHERE name = $0", n) != null)
            throw new SqlErr(2714, $"There is already an object named '{r.Name}' in the database.");
        Exec("INSERT OR REPLACE INTO __tsql_objects VALUES ($0, $1, $2)", n, r.Kind, def);
        Forget(n);
    }

    public bool Drop(string name, string kind)
    {
        if (kind != "S") Forget(name = Norm(name));
        return Exec("DELETE FROM __tsql_objects WHERE name = $0 AND (kind = $1 OR $1 = 'F' AND kind IN ('FN', 'IF'))", name, kind) > 0;
    }

    void RegisterFn(string n) => C.CreateFunction(n, (object[] a) => owner.CallFunction(Routine(n), a));

    /// <summary>Declared type of a column name over all tables, or null when unknown or ambiguous.</summary>
    public string ColType(string col)
    {
        var cols = cat.Cols;
        if (cols == null)
        {
            cols = new(StringComparer.OrdinalIgnoreCase);
            foreach (var r in Query("SELECT p.name, lower(p.type) FROM main.sqlite_master m JOIN pragma_table_info(m.name) p WHERE m.type = 'table' AND m.name LIKE '%.%'"))
            {
                string n = (string)r[0], t = (string)r[1] == "integer" ? "int" : (string)r[1];
                if (cols.TryGetValue(n, out var o) && o != t && !(Translator.IsStr(o) && Translator.IsStr(t))) t = null;
                cols[n] = t;
            }
            cat.Cols = cols;
        }
        return cols.GetValueOrDefault(col);
    }

    public void Changed() => cat.Cols = null;

    public void RefreshDatabases()
    {
        Exec("DELETE FROM temp.\"sys.databases\"");
        foreach (var n in srv.Names()) Exec("INSERT INTO temp.\"sys.databases\" VALUES ($0, $1)", n, Hash(n));
    }

    // ---- T-SQL built-in functions ----
    public static long Hash(string s)
    {
        uint h = 2166136261;
        foreach (var ch in s.ToLowerInvariant()) h = (h ^ ch) * 16777619;
        return h & 0x7fffffff;
    }

    public static DateTime? Dt(object v) => v switch
    {
        DateTime d => d,
        string s when DateTime.TryParse(s, Inv, DateTimeStyles.None, out var d) => d,
        string s when DateTime.TryParseExact(s, "yyyyMMdd", Inv, DateTimeStyles.None, out var d) => d,
        long l => new DateTime(1900, 1, 1).AddDays(l),
        double x => new DateTime(1900, 1, 1).AddDays(x),
        _ => null
    };

    public static string Fmt(DateTime d) => d.ToString(Canon, Inv);
    public static bool Bit(object v) => v switch
    {
        long l => l != 0, double d => d != 0, bool b => b,
        string s => s.Trim() is var t && (t == "1" || t.Equals("true", StringComparison.OrdinalIgnoreCase)) || double.TryParse(s, NumberStyles.Float, Inv, out var x) && x != 0,
        _ => false
    };
    static string S(object v) => v == null ? null : v as string ?? Convert.ToString(v, Inv);
    static int I(object v) => Convert.ToInt32(v, Inv);

    static string Part(object p) => (S(p) ?? "").ToLowerInvariant() switch
    {
        "year" or "yy" or "yyyy" => "y", "quarter" or "qq" or "q" => "q", "month" or "mm" or "m" => "m",
        "dayofyear" or "dy" or "y" => "dy", "day" or "dd" or "d" => "d", "week" or "wk" or "ww" => "wk",
        "weekday" or "dw" or "w" => "dw", "hour" or "hh" => "h", "minute" or "mi" or "n" => "n",
        "second" or "ss" or "s" => "s", "millisecond" or "ms" => "ms",
        var x => throw new SqlErr(155, $"'{x}' is not a recognized datepart option.")
    };

    static long Unit(string p) => p switch
    {
        "h" => TimeSpan.TicksPerHour, "n" => TimeSpan.TicksPerMinute, "s" => TimeSpan.TicksPerSecond, "ms" => TimeSpan.TicksPerMillisecond, _ => TimeSpan.TicksPerDay
    };

    static DateTime Add(string p, int n, DateTime d) => p switch
    {
        "y" => d.AddYears(n), "q" => d.AddMonths(3 * n), "m" => d.AddMonths(n), "wk" => d.AddDays(7 * n),
        _ => d.AddTicks(n * Unit(p))
    };

    static long Diff(string p, DateTime a, DateTime b) => p switch
    {
        "y" => b.Year - a.Year,
        "q" => b.Year * 4 + (b.Month - 1) / 3 - a.Year * 4 - (a.Month - 1) / 3,
        "m" => b.Year * 12 + b.Month - a.Year * 12 - a.Month,
        "wk" => (b.Date.AddDays(-(int)b.DayOfWeek) - a.Date.AddDays(-(int)a.DayOfWeek)).Days / 7,
        _ => b.Ticks / Unit(p) - a.Ticks / Unit(p)
    };

    /// <summary>
    /// Week and weekday always take Sunday as the first day (dw 1 is Sunday) whatever SET DATEFIRST
    /// says. In SQL Server both follow the session's DATEFIRST.
    /// </summary>
    static long DatePart(string p, DateTime d) => p switch
    {
        "y" => d.Year, "q" => (d.Month - 1) / 3 + 1, "m" => d.Month, "dy" => d.DayOfYear, "d" => d.Day,
        "wk" => (d.DayOfYear + (int)new DateTime(d.Year, 1, 1).DayOfWeek - 1) / 7 + 1, "dw" => (int)d.DayOfWeek + 1,
        "h" => d.Hour, "n" => d.Minute, "s" => d.Second, _ => d.Millisecond
    };

    static object Str(object v, object style, object len)
    {
        if (v == null) return null;
        var s = v is double x ? x.ToString(Inv) : v is byte[] b ? Encoding.UTF8.GetString(b) : S(v);
        // Styles outside this list, 0 and 100 among them, give yyyy-MM-dd HH:mm:ss here. SQL
        // Server's style 0 gives the form 'mon dd yyyy hh:miAM'.
        if (style != null && v is string && Dt(v) is { } d)
            s = d.ToString(I(style) switch
            {
                23 => "yyyy-MM-dd", 101 => "MM/dd/yyyy", 103 => "dd/MM/yyyy", 104 => "dd.MM.yyyy", 111 => "yyyy/MM/dd", 112 => "yyyyMMdd",
                108 => "HH:mm:ss", 121 => Canon, 126 or 127 => "yyyy-MM-ddTHH:mm:ss.fff", _ => "yyyy-MM-dd HH:mm:ss"
            }, Inv);
        int n = I(len);
        return n > 0 && s.Length > n ? s[..n] : s;
    }

    object ObjectId(string name, string type)
    {
        if (name == null) return null;
        var n = name.Replace("[", "").Replace("]", "");
        bool temp = n.Contains('#');
        var full = temp ? n[(n.LastIndexOf('.') + 1)..] : Norm(n);
        var found = temp ? Scalar("SELECT 'U' FROM sqlite_temp_master WHERE name = $0 COLLATE NOCASE", full)
            : Scalar("SELECT type FROM \"sys.objects\" WHERE schema_id = objid($1) AND name = $0", full[(full.IndexOf('.') + 1)..], full[..full.IndexOf('.')]);
        var t = (type ?? "").Trim();
        return found == null || t != "" && !t.Equals((string)found, StringComparison.OrdinalIgnoreCase) ? null : Hash(full);
    }

    void F(string n, Func<object[], object> f) => C.CreateFunction(n, f, false);

    void Functions()
    {
        F("objid", a => Hash(S(a[0]) ?? ""));
        F("getdate", _ => Fmt(DateTime.Now));
        F("getutcdate", _ => Fmt(DateTime.UtcNow));
        F("newid", _ => Guid.NewGuid().ToString());
        F("dateadd", a => a[1] != null && Dt(a[2]) is { } d ? Fmt(Add(Part(a[0]), (int)Convert.ToDouble(a[1], Inv), d)) : null);
        F("datediff", a => Dt(a[1]) is { } x && Dt(a[2]) is { } y ? Diff(Part(a[0]), x, y) : null);
        F("datepart", a => Dt(a[1]) is { } d ? DatePart(Part(a[0]), d) : null);
        F("year", a => Dt(a[0])?.Year);
        F("month", a => Dt(a[0])?.Month);
        F("day", a => Dt(a[0])?.Day);
        F("eomonth", a => Dt(a[0]) is { } d ? Fmt(new DateTime(d.Year, d.Month, 1).AddMonths(1).AddDays(-1)) : null);
        F("datefromparts", a => a.Any(x => x == null) ? null : Fmt(new DateTime(I(a[0]), I(a[1]), I(a[2]))));
        F("tsql_dt", a => Dt(a[0]) is { } d ? Fmt(d) : a[0] == null ? null : throw new SqlErr(241, "Conversion failed when converting date and/or time from character string."));
        F("tsql_date", a => Dt(a[0]) is { } d ? Fmt(d.Date) : null);
        F("tsql_bit", a => a[0] == null ? null : Bit(a[0]) ? 1L : 0L);
        F("tsql_str", a => Str(a[0], a[1], a[2]));
        F("tsql_len", a => a[0] == null ? null : (long)S(a[0]).TrimEnd(' ').Length);
        F("tsql_left", a => a[0] == null || a[1] == null ? null : S(a[0])[..Math.Clamp(I(a[1]), 0, S(a[0]).Length)]);
        F("tsql_right", a => a[0] == null || a[1] == null ? null : S(a[0])[^Math.Clamp(I(a[1]), 0, S(a[0]).Length)..]);
        F("charindex", a => a[0] == null || a[1] == null ? null
            : S(a[1]).IndexOf(S(a[0]), Math.Clamp((a.Length > 2 && a[2] != null ? I(a[2]) : 1) - 1, 0, S(a[1]).Length), StringComparison.OrdinalIgnoreCase) + 1L);
        // Only % and _ act as wildcards, and the outer % signs are stripped, so the match is never
        // anchored. PATINDEX('ab%', 'xab') gives 2 here and 0 in SQL Server, and [ ] classes are
        // matched literally.
        F("patindex", a => a[0] == null || a[1] == null ? null
            : Regex.Match(S(a[1]), Regex.Escape(S(a[0]).Trim('%')).Replace("%", ".*").Replace("_", "."), RegexOptions.IgnoreCase) is var m && m.Success ? m.Index + 1L : 0L);
        F("replicate", a => a[0] == null || a[1] == null ? null : string.Concat(Enumerable.Repeat(S(a[0]), Math.Max(0, I(a[1])))));
        F("space", a => a[0] == null ? null : new string(' ', Math.Max(0, I(a[0]))));
        F("reverse", a => a[0] == null ? null : new string(S(a[0]).Reverse().ToArray()));
        F("stuff", a =>
        {
            if (a.Take(3).Any(x => x == null)) return null;
            var s = S(a[0]); int st = I(a[1]) - 1;
            return st < 0 || st > s.Length ? null : s.Remove(st, Math.Min(I(a[2]), s.Length - st)).Insert(st, S(a[3]) ?? "");
        });
        F("isnumeric", a => a[0] is long or double || double.TryParse(S(a[0]), NumberStyles.Float, Inv, out _) ? 1L : 0L);
        F("square", a => a[0] == null ? null : Math.Pow(Convert.ToDouble(a[0], Inv), 2));
        // A third culture argument is ignored and the invariant culture is always used, whereas
        // SQL Server's FORMAT applies the culture it is given.
        F("format", a => a[0] == null ? null : a[0] is string && Dt(a[0]) is { } d ? d.ToString(S(a[1]), Inv) : Convert.ToDouble(a[0], Inv).ToString(S(a[1]), Inv));
        F("object_id", a => ObjectId(S(a[0]), a.Length > 1 ? S(a[1]) : null));
        F("schema_id", a => Scalar("SELECT schema_id FROM \"sys.schemas\" WHERE name = $0", a.Length == 0 ? "dbo" : S(a[0])));
        F("db_id", a => a.Length == 0 || a[0] == null ? Hash(owner.DbName) : srv.Exists(S(a[0])) ? Hash(S(a[0])) : null);
        F("db_name", _ => owner.DbName);
        // Gives 1 when the column exists and null otherwise, not the column's length in bytes that
        // SQL Server's COL_LENGTH returns.
        F("col_length", a => Scalar("SELECT 1 FROM pragma_table_info($0) WHERE name = $1 COLLATE NOCASE", Norm(S(a[0]).Replace("[", "").Replace("]", "")), S(a[1])));
        F("error_message", _ => owner.LastError?.Message);
        F("error_number", _ => owner.LastError?.Number);
        F("error_severity", _ => owner.LastError?.Class);
        // Always 1, whereas SQL Server's ERROR_STATE returns the state of the caught error.
        F("error_state", _ => 1L);
    }
}
