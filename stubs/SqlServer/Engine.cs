// Stand-in for Microsoft SQL Server, used because SQL Server can't be had on this machine.
// Runs translated T-SQL on one SQLite file (Microsoft.Data.Sqlite for the connection, its
// SQLitePCLRaw handle for statements, to see each column's full declared type) and types the
// result columns the way SQL Server would from the declared column types.
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using SQLitePCL;

sealed class DbError(int number, string message) : Exception(message)
{
    public int Number => number;
}

sealed class Result
{
    public Col[] Cols; // null: statement without a result set
    public List<object[]> Rows;
    public long Count = -1; // rows affected by insert/update/delete, -1 for other statements
}

enum K { TinyInt, SmallInt, Int, BigInt, Bit, Decimal, Float, Real, DateTime, Text, Binary }

sealed class Engine : IDisposable
{
    readonly SqliteConnection conn;
    sqlite3 H => conn.Handle;

    public Engine(string dir, string name)
    {
        var file = new string(name.ToLowerInvariant().Select(c => char.IsLetterOrDigit(c) || c is '_' or '-' ? c : '_').ToArray());
        conn = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = Path.Combine(dir, file + ".db"), Pooling = false }.ToString());
        conn.Open();
        // Lock waits here end after 30 seconds with a busy error, which Fail reports as number
        // 50000; SQL Server by default waits for a blocking lock without limit.
        raw.sqlite3_busy_timeout(H, 30000);
        // SQL Server catalog views the project reads, over SQLite's own catalog (this connection only).
        Exec("""
            CREATE TEMP VIEW sysobjects AS SELECT name COLLATE NOCASE AS name, rowid AS id,
              (CASE type WHEN 'table' THEN 'U' ELSE 'V' END) COLLATE NOCASE AS xtype,
              (CASE type WHEN 'table' THEN 'U' ELSE 'V' END) COLLATE NOCASE AS type
            FROM main.sqlite_master WHERE type IN ('table','view') AND name NOT LIKE 'sqlite%'
            """);
        Exec("""
            CREATE TEMP VIEW syscolumns AS SELECT p.name COLLATE NOCASE AS name, m.rowid AS id, p.cid + 1 AS colid
            FROM main.sqlite_master m JOIN pragma_table_info(m.name, 'main') p
            WHERE m.type IN ('table','view') AND m.name NOT LIKE 'sqlite%'
            """);
    }

    public void Dispose() => conn.Dispose();
    public bool InTran => raw.sqlite3_get_autocommit(H) == 0;
    public void Exec(string sql) => Query(sql, null, _ => { }, "");

    public void Run(string batch, Dictionary<string, object> prm, Action<Result> emit)
    {
        var t = new TSql(batch);
        foreach (var st in TSql.Split(t.Masked)) Statement(t, st, prm, emit);
    }

    void Statement(TSql t, string st, Dictionary<string, object> prm, Action<Result> emit)
    {
        string kw = TSql.FirstWord(st);
        // Because SET is skipped, SET NOCOUNT ON does not suppress the row counts sent for insert,
        // update and delete, as it would in SQL Server.
        if (kw is "" or "set") return; // session options (SET NOCOUNT, ANSI_NULLS, ...) have no SQLite counterpart
        if (kw == "if")
        {
            var (cond, body) = TSql.IfParts(st);
            if (body == null) throw new DbError(102, "Incorrect syntax near 'IF': no statement follows the condition.");
            var res = new List<Result>();
            Query(t.Translate("select case when " + cond + " then 1 else 0 end"), prm, res.Add, "select");
            if (Convert.ToInt64(res[0].Rows[0][0]) == 1) Statement(t, body, prm, emit);
            return;
        }
        var block = Regex.Match(st, @"^\s*begin\b(?!\s+tran)(.*)\bend\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        if (block.Success)
        {
            foreach (var s in TSql.Split(block.Groups[1].Value)) Statement(t, s, prm, emit);
            return;
        }
        Query(t.Translate(st), prm, emit, kw);
    }

    void Query(string sql, Dictionary<string, object> prm, Action<Result> emit, string kw)
    {
        while (!string.IsNullOrWhiteSpace(sql))
        {
            if (raw.sqlite3_prepare_v2(H, sql, out sqlite3_stmt s, out sql) != raw.SQLITE_OK) throw Fail();
            using (s)
            {
                if (s.IsInvalid) continue; // only a comment or blanks were left
                Bind(s, prm);
                int n = raw.sqlite3_column_count(s), rc;
                var rows = new List<object[]>();
                while ((rc = raw.sqlite3_step(s)) == raw.SQLITE_ROW)
                {
                    var row = new object[n];
                    for (int i = 0; i < n; i++)
                        row[i] = raw.sqlite3_column_type(s, i) switch
                        {
                            raw.SQLITE_INTEGER => raw.sqlite3_column_int64(s, i),
                            raw.SQLITE_FLOAT => raw.sqlite3_column_double(s, i),
                            raw.SQLITE_TEXT => raw.sqlite3_column_text(s, i).utf8_to_string(),
                            raw.SQLITE_BLOB => raw.sqlite3_column_blob(s, i).ToArray(),
                            _ => null,
                        };
                    rows.Add(row);
                }
                if (rc != raw.SQLITE_DONE) throw Fail();
                if (n == 0)
                {
                    emit(new Result { Count = kw is "insert" or "update" or "delete" ? raw.sqlite3_changes(H) : -1 });
                    continue;
                }
                var cols = new Col[n];
                for (int i = 0; i < n; i++)
                {
                    string name = raw.sqlite3_column_name(s, i).utf8_to_string() ?? "";
                    bool expr = raw.sqlite3_column_origin_name(s, i).utf8_to_string() == null;
                    if (expr && !Regex.IsMatch(name, @"^[\p{L}_@#][\w@#$]*$")) name = ""; // unnamed expression, as in SQL Server
                    string decl = raw.sqlite3_column_decltype(s, i).utf8_to_string();
                    if (decl == "INTEGER" && BigIdentity(raw.sqlite3_column_table_name(s, i).utf8_to_string(), raw.sqlite3_column_origin_name(s, i).utf8_to_string()))
                        decl = "bigint";
                    cols[i] = new Col(name, decl, rows, i);
                }
                emit(new Result { Cols = cols, Rows = rows });
            }
        }
    }

    // An identity column is INTEGER in SQLite; CREATE TABLE marks the one declared bigint (see TSql.CreateTable).
    bool BigIdentity(string table, string col)
    {
        if (table == null || raw.sqlite3_prepare_v2(H, "SELECT sql FROM sqlite_master WHERE name = ?", out sqlite3_stmt st) != raw.SQLITE_OK) return false;
        using (st)
        {
            raw.sqlite3_bind_text(st, 1, table);
            return raw.sqlite3_step(st) == raw.SQLITE_ROW && Regex.IsMatch(raw.sqlite3_column_text(st, 0).utf8_to_string(),
                $@"(^|[\s(,""]){Regex.Escape(col)}""?\s+INTEGER PRIMARY KEY AUTOINCREMENT /\*bigint\*/", RegexOptions.IgnoreCase);
        }
    }

    static void Bind(sqlite3_stmt s, Dictionary<string, object> prm)
    {
        for (int i = 1; i <= raw.sqlite3_bind_parameter_count(s); i++)
        {
            string name = raw.sqlite3_bind_parameter_name(s, i).utf8_to_string();
            if (name == null || prm == null || !prm.TryGetValue(name, out var v))
                throw new DbError(137, $"Must declare the scalar variable \"{name}\".");
            var inv = CultureInfo.InvariantCulture;
            // A decimal that a double cannot hold exactly falls to the last arm and is bound as
            // text, so decimals are kept as SQLite doubles or text rather than stored exactly as
            // in SQL Server.
            _ = v switch
            {
                null => raw.sqlite3_bind_null(s, i),
                long l => raw.sqlite3_bind_int64(s, i, l),
                bool b => raw.sqlite3_bind_int64(s, i, b ? 1 : 0),
                double d => raw.sqlite3_bind_double(s, i, d),
                decimal m when (decimal)(double)m == m => raw.sqlite3_bind_double(s, i, (double)m),
                DateTime d => raw.sqlite3_bind_text(s, i, d.ToString("yyyy-MM-dd HH:mm:ss.fff", inv)),
                byte[] b => raw.sqlite3_bind_blob(s, i, b),
                _ => raw.sqlite3_bind_text(s, i, Convert.ToString(v, inv)),
            };
        }
    }

    DbError Fail()
    {
        string msg = raw.sqlite3_errmsg(H).utf8_to_string();
        // Only these cases get SQL Server error numbers. The message is always SQLite's own text,
        // and any other failure, such as a lock timeout, gets 50000 instead of SQL Server's
        // specific number.
        int number = (raw.sqlite3_errcode(H) & 0xFF) == raw.SQLITE_CONSTRAINT
            ? msg.Contains("NOT NULL") ? 515 : msg.Contains("UNIQUE") ? 2627 : 547
            : msg.StartsWith("no such table") ? 208 : msg.StartsWith("no such column") ? 207
            : msg.Contains("syntax error") ? 102 : 50000;
        return new DbError(number, msg);
    }
}

// A result column: its SQL Server type from the declared column type (or from the values of an
// expression), and the conversion of the column's values to that type.
sealed class Col
{
    public readonly string Name;
    public readonly K Kind;
    public readonly int Len = -1; // characters of n(var)char(n); -1 = max
    public readonly byte Prec = 18, Scale;

    public Col(string name, string decl, List<object[]> rows, int i)
    {
        Name = name;
        var m = Regex.Match(decl ?? "", @"^\s*(\w+)\s*(?:\(\s*(\d+)\s*(?:,\s*(\d+)\s*)?\))?");
        string b = m.Groups[1].Value;
        int a1 = m.Groups[2].Success ? int.Parse(m.Groups[2].Value) : -1, a2 = m.Groups[3].Success ? int.Parse(m.Groups[3].Value) : 0;
        Kind = b.ToLowerInvariant() switch
            {
                "tinyint" => K.TinyInt, "smallint" => K.SmallInt, "int" or "integer" => K.Int, "bigint" => K.BigInt, "bit" => K.Bit,
                "decimal" or "numeric" or "money" or "smallmoney" => K.Decimal,
                "float" or "double" => K.Float, "real" => K.Real,
                "datetime" or "smalldatetime" or "date" or "datetime2" => K.DateTime,
                "char" or "varchar" or "nchar" or "nvarchar" or "text" or "ntext" or "sysname" or "uniqueidentifier" or "xml" => K.Text,
                "binary" or "varbinary" or "image" or "blob" => K.Binary,
                _ => Infer(rows, i),
            };
        if (Kind == K.Decimal)
        {
            bool money = b.ToLowerInvariant().EndsWith("money");
            Prec = (byte)(money ? 19 : a1 > 0 ? Math.Min(a1, 38) : 18);
            Scale = (byte)(money ? 4 : Math.Min(a2, Math.Min((int)Prec, 28)));
        }
        foreach (var row in rows) row[i] = Convert(row[i]);
        // SQL Server reports the declared length. Here a char-type column gets its length only if
        // every returned value fits it and the length is at most 4000; otherwise it is reported as
        // max.
        if (Kind == K.Text && b.ToLowerInvariant() is "char" or "varchar" or "nchar" or "nvarchar" && a1 is > 0 and <= 4000
            && rows.All(r => r[i] is not string s || s.Length <= a1))
            Len = a1;
    }

    /// <summary>
    /// An expression column is typed from the values it returned, not from the expression as in SQL
    /// Server. With no rows or only nulls it becomes int, and any text value among the values makes
    /// it text.
    /// </summary>
    static K Infer(List<object[]> rows, int i)
    {
        K k = K.Int;
        foreach (var r in rows)
            k = r[i] switch
            {
                null => k,
                long l when k == K.Int && (l < int.MinValue || l > int.MaxValue) => K.BigInt,
                long => k,
                double when k is K.Int or K.BigInt => K.Float,
                double => k,
                byte[] when k != K.Text => K.Binary,
                _ => K.Text,
            };
        // an expression over datetime columns (max(ipt_tme), ...) gives the text they are stored as
        if (k == K.Text && rows.All(r => r[i] is null || r[i] is string s && Regex.IsMatch(s, @"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d\.\d{3}$")))
            k = K.DateTime;
        return k;
    }

    object Convert(object v)
    {
        if (v == null) return null;
        var inv = CultureInfo.InvariantCulture;
        string s = (v as string)?.Trim();
        try
        {
            switch (Kind)
            {
                case K.TinyInt: case K.SmallInt: case K.Int: case K.BigInt:
                    long l = v is long x ? x : v is double d ? (long)d : s == "" ? 0 : long.Parse(s, inv); // '' converts to 0, as in SQL Server
                    return Kind switch { K.TinyInt => checked((byte)l), K.SmallInt => checked((short)l), K.Int => checked((int)l), _ => (object)l };
                case K.Bit:
                    return s == null ? System.Convert.ToDouble(v) != 0 : s == "" ? false : bool.TryParse(s, out var f) ? f : double.Parse(s, inv) != 0;
                case K.Decimal:
                    return Math.Round(decimal.Parse(s ?? (v is double dv ? dv.ToString("R", inv) : System.Convert.ToString(v, inv)), NumberStyles.Float, inv), Scale);
                case K.Float: case K.Real:
                    return s != null ? double.Parse(s, inv) : System.Convert.ToDouble(v);
                case K.DateTime:
                    if (s == null) return new DateTime(1900, 1, 1).AddDays(System.Convert.ToDouble(v));
                    if (s == "") return new DateTime(1900, 1, 1); // '' converts to 1900-01-01, as in SQL Server
                    return DateTime.TryParseExact(s, "yyyyMMdd", inv, DateTimeStyles.None, out var dt) ? dt : DateTime.Parse(s, inv);
                case K.Binary:
                    return v as byte[] ?? Encoding.Unicode.GetBytes(System.Convert.ToString(v, inv));
                default:
                    return v is byte[] bs ? "0x" + System.Convert.ToHexString(bs) : v is double g ? g.ToString("R", inv) : System.Convert.ToString(v, inv);
            }
        }
        catch (Exception e) when (e is FormatException or OverflowException or InvalidCastException)
        {
            throw new DbError(245, $"Conversion failed when converting the value '{v}' of column '{Name}' to data type {Kind.ToString().ToLowerInvariant()}.");
        }
    }
}
