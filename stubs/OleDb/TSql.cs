// Stand-in for the SQL Server OLE DB provider: rewrites the T-SQL that MariaDB (sql_mode MSSQL) lacks as it executes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace System.Data.OleDb
{
    /// <summary>
    /// Rule-based T-SQL to MariaDB rewriting, statement by statement (';' at top level):
    /// TOP n -> LIMIT n; ISNULL -> IFNULL; GETDATE() -> NOW(); DATEDIFF(unit,a,b) with SQL Server's sign;
    /// DATEPART(unit,x) -> EXTRACT; STR(x[,len[,dec]]) -> LPAD; a '+' chain with a string operand
    /// (literal or string function) -> CONCAT; N'..' -> '..'; dbo.x -> x; and in CREATE/ALTER:
    /// [type] -> type, ntext/image/float/money -> LONGTEXT/LONGBLOB/DOUBLE/DECIMAL(19,4),
    /// IDENTITY(s,i) -> AUTO_INCREMENT UNIQUE, CONSTRAINT name DEFAULT -> DEFAULT.
    /// [bracket] identifiers (with "]]") are left to MariaDB's MSSQL mode.
    /// </summary>
    internal static class TSql
    {
        private struct Tok { public char K; public string T; }  // K: ' ' blank, 's' string, 'w' word/name/number, 'x' other
        private struct Item { public char K; public string T; }  // K: ' ' blank, 's' string operand, 'o' operand, '+' plus, 'x' other

        private static readonly string[] StringFunctions = { "STR", "LTRIM", "RTRIM", "SUBSTRING", "LEFT", "RIGHT", "UPPER", "LOWER", "REPLACE" };
        private static readonly string[] Types = { "int", "bigint", "smallint", "tinyint", "bit", "float", "real", "money", "decimal", "numeric", "datetime", "char", "nchar", "varchar", "nvarchar", "text", "ntext", "image" };
        private static readonly Dictionary<string, string> DdlTypes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
            { { "ntext", "LONGTEXT" }, { "image", "LONGBLOB" }, { "float", "DOUBLE" }, { "money", "DECIMAL(19,4)" } };
        private static readonly Dictionary<string, string> Units = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "year", "YEAR" }, { "yy", "YEAR" }, { "yyyy", "YEAR" }, { "quarter", "QUARTER" }, { "qq", "QUARTER" }, { "q", "QUARTER" },
            { "month", "MONTH" }, { "mm", "MONTH" }, { "m", "MONTH" }, { "week", "WEEK" }, { "wk", "WEEK" }, { "ww", "WEEK" },
            { "day", "DAY" }, { "dd", "DAY" }, { "d", "DAY" }, { "hour", "HOUR" }, { "hh", "HOUR" },
            { "minute", "MINUTE" }, { "mi", "MINUTE" }, { "n", "MINUTE" }, { "second", "SECOND" }, { "ss", "SECOND" }, { "s", "SECOND" }
        };

        public static string Translate(string sql)
        {
            List<Tok> t = Lex(sql);
            StringBuilder sb = new StringBuilder();
            int start = 0;
            for (int i = 0; i <= t.Count; i++)
            {
                if (i < t.Count && t[i].T != ";") continue;
                int f = Next(t, start, i);
                string first = f < i ? t[f].T.ToUpperInvariant() : "";
                sb.Append(Level(t, start, i, first == "CREATE" || first == "ALTER"));
                if (i < t.Count) sb.Append(';');
                start = i + 1;
            }
            return sb.ToString();
        }

        private static List<Tok> Lex(string s)
        {
            List<Tok> t = new List<Tok>();
            int i = 0;
            while (i < s.Length)
            {
                int b = i;
                char c = s[i];
                char k = 'x';
                if (char.IsWhiteSpace(c) || (c == '-' && At(s, i + 1) == '-') || (c == '/' && At(s, i + 1) == '*'))
                {
                    k = ' ';
                    while (i < s.Length)
                    {
                        if (char.IsWhiteSpace(s[i])) i++;
                        else if (s[i] == '-' && At(s, i + 1) == '-') { while (i < s.Length && s[i] != '\n') i++; }
                        else if (s[i] == '/' && At(s, i + 1) == '*') { int e = s.IndexOf("*/", i + 2, StringComparison.Ordinal); i = e < 0 ? s.Length : e + 2; }
                        else break;
                    }
                }
                else if (c == '\'' || ((c == 'N' || c == 'n') && At(s, i + 1) == '\'' && !IsWordChar(At(s, i - 1))))
                {
                    k = 's';
                    if (c != '\'') b = ++i;                      // N'..' -> '..'
                    i = Quoted(s, i, '\'');
                }
                else if (c == '[' || c == '"' || IsWordChar(c))
                {
                    k = 'w';                                     // a name, possibly dotted: a.b, [a].[b], or a number
                    while (true)
                    {
                        if (s[i] == '[') i = Quoted(s, i, ']');
                        else if (s[i] == '"') i = Quoted(s, i, '"');
                        else while (i < s.Length && IsWordChar(s[i])) i++;
                        if (At(s, i) == '.' && (At(s, i + 1) == '[' || At(s, i + 1) == '"' || IsWordChar(At(s, i + 1)))) i++;
                        else break;
                    }
                }
                else i++;
                t.Add(new Tok { K = k, T = s.Substring(b, i - b) });
            }
            return t;
        }

        private static char At(string s, int i) { return i >= 0 && i < s.Length ? s[i] : '\0'; }
        private static bool IsWordChar(char c) { return char.IsLetterOrDigit(c) || c == '_' || c == '@' || c == '#' || c == '$' || c > 127; }

        // index after the closing quote; a doubled closing quote is an escaped one
        private static int Quoted(string s, int i, char close)
        {
            for (i++; i < s.Length; i++)
            {
                if (s[i] != close) continue;
                if (At(s, i + 1) == close) i++;
                else return i + 1;
            }
            return s.Length;
        }

        private static int Next(List<Tok> t, int i, int to) { while (i < to && t[i].K == ' ') i++; return i; }

        private static int Close(List<Tok> t, int open, int to)
        {
            int depth = 0;
            for (int i = open; i < to; i++)
            {
                if (t[i].T == "(") depth++;
                else if (t[i].T == ")" && --depth == 0) return i;
            }
            return -1;
        }

        private static Item? PrevSignificant(List<Item> items)
        {
            for (int i = items.Count - 1; i >= 0; i--) if (items[i].K != ' ') return items[i];
            return null;
        }

        /// <summary>Rewrites tokens [from,to) of one parenthesis level.</summary>
        private static string Level(List<Tok> t, int from, int to, bool ddl)
        {
            List<Item> items = new List<Item>();
            string limit = null;
            for (int i = from; i < to; i++)
            {
                Tok k = t[i];
                int close = k.T == "(" ? Close(t, i, to) : -1;
                if (close > 0)
                {
                    items.Add(new Item { K = 'o', T = "(" + Level(t, i + 1, close, ddl) + ")" });
                    i = close;
                    continue;
                }
                if (k.K != 'w')
                {
                    items.Add(new Item { K = k.K == 'x' ? (k.T == "+" ? '+' : k.T == "?" ? 'o' : 'x') : k.K, T = k.T });   // "?" is a parameter
                    continue;
                }
                string u = k.T.ToUpperInvariant();
                int n = Next(t, i + 1, to);
                Item? prev = PrevSignificant(items);
                if (u == "TOP" && prev != null && (prev.Value.T.ToUpperInvariant() == "SELECT" || prev.Value.T.ToUpperInvariant() == "DISTINCT")
                    && n < to && t[n].K == 'w' && char.IsDigit(t[n].T[0]))
                {
                    limit = t[n].T;
                    i = n;
                    continue;
                }
                if (ddl && u == "CONSTRAINT")
                {
                    int d = Next(t, Next(t, n, to) + 1, to);
                    if (d < to && t[d].T.ToUpperInvariant() == "DEFAULT") { i = d - 1; continue; }
                }
                int callClose = n < to && t[n].T == "(" ? Close(t, n, to) : -1;
                if (callClose > 0)
                {
                    items.Add(Call(k.T, t.GetRange(i + 1, n - i - 1), Args(t, n + 1, callClose, ddl), ddl));
                    i = callClose;
                    continue;
                }
                string w = k.T.StartsWith("dbo.", StringComparison.OrdinalIgnoreCase) ? k.T.Substring(4) : k.T;
                if (ddl && prev != null && prev.Value.K == 'o')
                {
                    if (w.StartsWith("[") && Types.Contains(w.Trim('[', ']').ToLowerInvariant())) w = w.Trim('[', ']');
                    string mapped;
                    if (DdlTypes.TryGetValue(w, out mapped)) w = mapped;
                }
                items.Add(new Item { K = 'o', T = w });
            }
            return Concat(items) + (limit != null ? " LIMIT " + limit : "");
        }

        private static List<string> Args(List<Tok> t, int from, int to, bool ddl)
        {
            List<string> args = new List<string>();
            int depth = 0, start = from;
            for (int i = from; i <= to; i++)
            {
                if (i < to && t[i].T == "(") depth++;
                else if (i < to && t[i].T == ")") depth--;
                else if (i == to || (depth == 0 && t[i].T == ","))
                {
                    args.Add(Level(t, start, i, ddl));
                    start = i + 1;
                }
            }
            return args;
        }

        private static Item Call(string name, List<Tok> gap, List<string> a, bool ddl)
        {
            string u = name.ToUpperInvariant();
            string unit = a.Count > 0 && Units.ContainsKey(a[0].Trim()) ? Units[a[0].Trim()] : null;
            string text;
            if (u == "ISNULL" && a.Count == 2) text = "IFNULL(" + a[0] + "," + a[1] + ")";
            else if (u == "GETDATE") text = "NOW()";
            else if (u == "DATEDIFF" && a.Count == 3 && unit == "DAY") text = "DATEDIFF(" + a[2] + "," + a[1] + ")";
            else if (u == "DATEDIFF" && a.Count == 3 && unit == "YEAR") text = "(YEAR(" + a[2] + ")-YEAR(" + a[1] + "))";
            else if (u == "DATEDIFF" && a.Count == 3 && unit == "MONTH") text = "PERIOD_DIFF(EXTRACT(YEAR_MONTH FROM " + a[2] + "),EXTRACT(YEAR_MONTH FROM " + a[1] + "))";
            else if (u == "DATEDIFF" && a.Count == 3 && unit != null) text = "TIMESTAMPDIFF(" + unit + "," + a[1] + "," + a[2] + ")";
            else if (u == "DATEPART" && a.Count == 2 && unit != null) text = "EXTRACT(" + unit + " FROM " + a[1] + ")";
            else if (u == "STR" && a.Count >= 1)
                text = "LPAD(CAST(" + a[0] + " AS DECIMAL(38," + (a.Count > 2 ? a[2] : "0") + ")),"  + (a.Count > 1 ? a[1] : "10") + ",' ')";
            else if (ddl && u == "IDENTITY") text = "AUTO_INCREMENT UNIQUE";
            else text = name + string.Concat(gap.Select(g => g.T)) + "(" + string.Join(",", a) + ")";
            return new Item { K = StringFunctions.Contains(u) ? 's' : 'o', T = text };
        }

        // operand ('+' operand)+ with a string among the operands -> CONCAT(operand, ...)
        private static string Concat(List<Item> items)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < items.Count; i++)
            {
                if (items[i].K == 'o' || items[i].K == 's')
                {
                    List<int> ops = new List<int> { i };
                    int j = i;
                    while (true)
                    {
                        int p = j + 1;
                        while (p < items.Count && items[p].K == ' ') p++;
                        if (p >= items.Count || items[p].K != '+') break;
                        int q = p + 1;
                        while (q < items.Count && items[q].K == ' ') q++;
                        if (q >= items.Count || (items[q].K != 'o' && items[q].K != 's')) break;
                        ops.Add(q);
                        j = q;
                    }
                    if (ops.Count > 1 && ops.Any(o => items[o].K == 's'))
                    {
                        sb.Append("CONCAT(").Append(string.Join(",", ops.Select(o => items[o].T))).Append(")");
                        i = j;
                        continue;
                    }
                }
                sb.Append(items[i].T);
            }
            return sb.ToString();
        }
    }
}
