// Stand-in for Microsoft SQL Server, used because SQL Server can't be had on this machine.
// Plain translation of the T-SQL the project sends into SQLite SQL. String literals are masked
// first (N'..' loses its N), comments dropped, [names] become "names"; then statements are split
// and rewritten with a few regular expressions.
using System.Text;
using System.Text.RegularExpressions;

sealed class TSql
{
    const RegexOptions I = RegexOptions.IgnoreCase | RegexOptions.Singleline;
    readonly List<string> lits = new();
    public readonly string Masked;

    public TSql(string sql) => Masked = Mask(sql);

    static bool IsWord(char c) => char.IsLetterOrDigit(c) || c is '_' or '@' or '#' or '$';

    string Mask(string s)
    {
        var o = new StringBuilder();
        for (int i = 0; i < s.Length; i++)
        {
            char c = s[i];
            if (c == '-' && i + 1 < s.Length && s[i + 1] == '-')
            {
                while (i + 1 < s.Length && s[i + 1] != '\n') i++;
                o.Append(' ');
            }
            else if (c == '/' && i + 1 < s.Length && s[i + 1] == '*')
            {
                int e = s.IndexOf("*/", i + 2, StringComparison.Ordinal);
                i = e < 0 ? s.Length : e + 1;
                o.Append(' ');
            }
            else if (c == '\'')
            {
                int j = i + 1;
                while (j < s.Length && (s[j] != '\'' || j + 1 < s.Length && s[j + 1] == '\'')) j += s[j] == '\'' ? 2 : 1;
                if (o.Length > 0 && o[^1] is 'N' or 'n' && (o.Length == 1 || !IsWord(o[^2]))) o.Length--; // N'...'
                o.Append('\u0001').Append(lits.Count).Append('\u0002');
                lits.Add(s[i..Math.Min(j + 1, s.Length)]);
                i = j;
            }
            else if (c == '[')
            {
                int j = s.IndexOf(']', i);
                if (j < 0) j = s.Length;
                o.Append('"').Append(s[(i + 1)..j].Replace("\"", "\"\"")).Append('"');
                i = j;
            }
            else o.Append(c);
        }
        return o.ToString();
    }

    string Unmask(string m) => Regex.Replace(m, "\u0001(\\d+)\u0002", x => lits[int.Parse(x.Groups[1].Value)]);

    public static string FirstWord(string s) => Regex.Match(s, @"^\s*([a-zA-Z]+)").Groups[1].Value.ToLowerInvariant();

    static readonly HashSet<string> Starts = new() { "create", "insert", "update", "delete", "drop", "alter", "if", "exec", "truncate", "declare" };
    static readonly HashSet<string> AfterSet = new(Starts) { "select", "with", "set", "begin" };
    static readonly HashSet<string> Bodies = new(Starts) { "select", "with", "set", "begin", "print", "return" };

    // Statements end at ';' or where a line starts with a statement keyword (scripts often omit ';').
    public static List<string> Split(string m)
    {
        var list = new List<string>();
        int depth = 0, block = 0, start = 0;
        bool lineStart = true;
        for (int i = 0; i < m.Length; i++)
        {
            char c = m[i];
            if (c == '(') depth++;
            else if (c == ')') depth--;
            else if (c == ';' && depth == 0 && block == 0) { list.Add(m[start..i]); start = i + 1; }
            else if (char.IsLetter(c) && (i == 0 || !IsWord(m[i - 1])))
            {
                int j = i;
                while (j < m.Length && IsWord(m[j])) j++;
                string w = m[i..j].ToLowerInvariant();
                if (depth == 0)
                {
                    if (w == "case" || w == "begin" && !Regex.IsMatch(m[j..], @"^\s+tran", I)) block++;
                    else if (w == "end") block--;
                    else if (block == 0 && lineStart && i > start)
                    {
                        string cur = m[start..i], first = FirstWord(cur);
                        if ((first == "set" ? AfterSet : Starts).Contains(w) && !(first == "if" && IfBody(cur) < 0))
                        {
                            list.Add(cur);
                            start = i;
                        }
                    }
                }
                i = j - 1;
                lineStart = false;
                continue;
            }
            if (c == '\n') lineStart = true;
            else if (!char.IsWhiteSpace(c)) lineStart = false;
        }
        list.Add(m[start..]);
        return list.Where(x => x.Trim().Length > 0).ToList();
    }

    // IF <condition> <statement>: index where the statement starts, -1 when there is none yet.
    static int IfBody(string s)
    {
        int depth = 0;
        var words = Regex.Matches(s, @"[()]|(?<![\w@#$])[a-zA-Z]\w*");
        foreach (Match x in words.Skip(1))
        {
            if (x.Value == "(") depth++;
            else if (x.Value == ")") depth--;
            else if (depth == 0 && Bodies.Contains(x.Value.ToLowerInvariant())) return x.Index;
        }
        return -1;
    }

    public static (string cond, string body) IfParts(string s)
    {
        int b = IfBody(s);
        return b < 0 ? (null, null) : (s[(s.IndexOf("if", StringComparison.OrdinalIgnoreCase) + 2)..b], s[b..]);
    }

    public string Translate(string s)
    {
        s = Regex.Replace(s, @"(""dbo""|\bdbo)\s*\.\s*", "", I);
        s = Regex.Replace(s, @"@@identity\b|\bscope_identity\s*\(\s*\)", "last_insert_rowid()", I);
        s = Regex.Replace(s, @"\bgetdate\s*\(\s*\)", "strftime('%Y-%m-%d %H:%M:%f','now','localtime')", I);
        s = Regex.Replace(s, @"\bisnull\s*\(", "ifnull(", I);
        // SQLite's length counts trailing spaces, which SQL Server's LEN leaves out, so LEN('ab
        // ') is 4 here and 2 in SQL Server.
        s = Regex.Replace(s, @"\blen\s*\(", "length(", I);
        s = Regex.Replace(s, @"\bwith\s*\(\s*nolock\s*\)|\bcollate\s+\w+", "", I);
        s = Regex.Replace(s, @"\bobject_id\s*\(\s*([^,()]+?)\s*(,[^()]*)?\)",
            "(select id from sysobjects where name=replace(replace(replace($1,'[',''),']',''),'dbo.',''))", I);
        s = Regex.Replace(s, @"^(\s*create\s+(unique\s+)?)(non)?clustered\s+", "$1", I);
        s = Regex.Replace(s, @"^\s*(begin|commit|rollback)\s+tran(saction)?\b", "$1", I);
        s = Top(s);
        if (Regex.IsMatch(s, @"^\s*create\s+table\b", I)) s = CreateTable(s);
        return Unmask(s);
    }

    // select [distinct] top N ... → select [distinct] ... LIMIT N (at the end of that select)
    static string Top(string s)
    {
        // The PERCENT word is matched but dropped, so TOP 10 PERCENT returns at most 10 rows
        // rather than a tenth of them as in SQL Server.
        var rx = new Regex(@"\bselect(\s+distinct)?\s+top\s*\(?\s*(\d+)\s*\)?(\s+percent)?", I);
        for (Match m; (m = rx.Match(s)).Success;)
        {
            int depth = 0, e = m.Index + m.Length;
            for (; e < s.Length; e++)
                if (s[e] == '(') depth++;
                else if (s[e] == ')' && --depth < 0 || s[e] == ';' && depth == 0) break;
            s = s[..m.Index] + "select" + m.Groups[1].Value + " " + s[(m.Index + m.Length)..e] + " LIMIT " + m.Groups[2].Value + s[e..];
        }
        return s;
    }

    static List<string> SplitTop(string s)
    {
        var parts = new List<string>();
        int depth = 0, start = 0;
        for (int i = 0; i < s.Length; i++)
            if (s[i] == '(') depth++;
            else if (s[i] == ')') depth--;
            else if (s[i] == ',' && depth == 0) { parts.Add(s[start..i]); start = i + 1; }
        parts.Add(s[start..]);
        return parts;
    }

    // Column types: IDENTITY → INTEGER PRIMARY KEY AUTOINCREMENT (marked /*bigint*/ for a bigint column),
    // (max) dropped, text columns COLLATE NOCASE (SQL Server's case-insensitive collation);
    // CLUSTERED, WITH (...), ON [PRIMARY] and what follows the column list dropped.
    static string CreateTable(string s)
    {
        int open = s.IndexOf('('), close = open, depth = 0;
        if (open < 0) return s;
        for (; close < s.Length; close++)
            if (s[close] == '(') depth++;
            else if (s[close] == ')' && --depth == 0) break;
        var parts = SplitTop(s[(open + 1)..Math.Min(close, s.Length)]);
        bool identity = parts.Any(p => Regex.IsMatch(p, @"\bidentity\b", I));
        var cols = new List<string>();
        foreach (var part in parts)
        {
            string p = Regex.Replace(part, @"\b(non)?clustered\b|\bwith\s*\([^)]*\)|\bon\s+""?primary""?|\bnot\s+for\s+replication\b|\browguidcol\b", "", I).Trim();
            if (Regex.IsMatch(p, @"^(constraint\s+\S+\s+)?(primary|unique|foreign|check)\b", I))
            {
                if (!(identity && Regex.IsMatch(p, @"^(constraint\s+\S+\s+)?primary\b", I))) cols.Add(p);
                continue;
            }
            var m = Regex.Match(p, @"^(""[^""]+""|\S+)\s+""?(\w+)""?(\s*\([^)]*\))?(.*)$", I);
            if (!m.Success) { cols.Add(p); continue; }
            string col = m.Groups[1].Value, type = m.Groups[2].Value.ToLowerInvariant(), args = m.Groups[3].Value.Trim(), rest = m.Groups[4].Value;
            if (Regex.IsMatch(rest, @"\bidentity\b", I))
            {
                // Any seed and increment in IDENTITY(seed, step) are discarded; AUTOINCREMENT
                // numbers rows from one above the largest key used, in steps of one.
                rest = Regex.Replace(rest, @"\bidentity\s*(\([^)]*\))?|\bprimary\s+key\b", "", I);
                cols.Add($"{col} INTEGER PRIMARY KEY AUTOINCREMENT{(type == "bigint" ? " /*bigint*/" : "")}{rest}");
                continue;
            }
            if (args.Contains("max", StringComparison.OrdinalIgnoreCase)) args = "";
            if (type == "integer") type = "int";
            bool text = type is "char" or "varchar" or "nchar" or "nvarchar" or "text" or "ntext" or "sysname";
            // SQLite does not enforce the (n) length, so a value longer than its column is stored
            // instead of failing as in SQL Server.
            cols.Add($"{col} {type}{args}{(text ? " COLLATE NOCASE" : "")}{rest}");
        }
        return s[..open] + "(" + string.Join(", ", cols) + ")";
    }
}
