// Stands in for SQL Server's T-SQL dialect: rewrites the SQL text that EF's SQL Server provider
// generates into PostgreSQL. Functions with T-SQL names (CHARINDEX, LEN, DATEPART, DATEADD, DATEDIFF,
// SYSDATETIME, GETDATE) and the operators bit = 1 and string + string are not rewritten here: the
// database defines them (001_DataLayer/Database/000_standin_functions.sql).
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServerStandIn
{
    public static class TSql
    {
        private const RegexOptions I = RegexOptions.IgnoreCase;
        private static readonly Regex Top = new Regex(@"\bSELECT(\s+DISTINCT)?\s+TOP\s*\(", I);
        private static readonly Regex Apply = new Regex(@"\b(OUTER|CROSS)\s+APPLY\s*\(", I);
        private static readonly Regex Alias = new Regex(@"\G\s*AS\s+""[^""]*""", I);
        private static readonly Regex Types = new Regex(@"\bAS\s+(n?varchar\s*\(\s*max\s*\)|varbinary\s*\(\s*max\s*\)|nvarchar|nchar|bit|datetime2|datetime|smalldatetime|tinyint|uniqueidentifier|datetimeoffset)\b(\s*\(\s*max\s*\))?", I);
        private static readonly Regex DatePart = new Regex(@"\b(DATEPART|DATEADD|DATEDIFF)\s*\(\s*(\w+)\s*,", I);
        private static readonly Regex DateLiteral = new Regex(@"\bconvert\s*\(\s*(datetime2|datetime|date|time)\s*,\s*(\x01\d+\x01)\s*,\s*121\s*\)", I);

        /// <summary>[names] become "names", N'..' becomes '..', "dbo". goes (the tables live in public),
        /// TOP (n) becomes LIMIT n, OUTER/CROSS APPLY become LATERAL joins, SQL Server type names in CAST
        /// become PostgreSQL's, DATEPART (month, x) becomes datepart('month', x).</summary>
        public static string ToPostgres(string sql)
        {
            var literals = new List<string>();
            var s = Lex(sql, literals);
            s = Regex.Replace(s, @"""dbo""\.", "", I);
            s = Types.Replace(s, m => "AS " + PgType(m.Groups[1].Value.ToLowerInvariant()));
            s = DatePart.Replace(s, m => m.Groups[1].Value.ToLowerInvariant() + "('" + m.Groups[2].Value.ToLowerInvariant() + "',");
            s = DateLiteral.Replace(s, m => "CAST(" + m.Groups[2].Value + " AS " + (m.Groups[1].Value.StartsWith("datetime", System.StringComparison.OrdinalIgnoreCase) ? "timestamp" : m.Groups[1].Value) + ")");
            s = Regex.Replace(s, @"\bCOUNT_BIG\s*\(", "COUNT(", I);

            Match m2;
            while ((m2 = Top.Match(s)).Success)
            {
                int open = m2.Index + m2.Length - 1, close = Closing(s, open);
                string limit = s.Substring(open + 1, close - open - 1);
                int end = Closing(s, close);
                s = s.Substring(0, end) + " LIMIT " + limit + s.Substring(end);
                s = s.Substring(0, m2.Index) + "SELECT" + m2.Groups[1].Value + " " + s.Substring(close + 1);
            }
            while ((m2 = Apply.Match(s)).Success)
            {
                bool outer = m2.Groups[1].Value.ToUpperInvariant() == "OUTER";
                int open = m2.Index + m2.Length - 1, close = Closing(s, open);
                int after = close + 1 + Alias.Match(s, close + 1).Length;
                if (outer) s = s.Substring(0, after) + " ON TRUE" + s.Substring(after);
                s = s.Substring(0, m2.Index) + (outer ? "LEFT JOIN LATERAL " : "CROSS JOIN LATERAL ") + s.Substring(open);
            }
            return Regex.Replace(s, "\x01(\\d+)\x01", m => literals[int.Parse(m.Groups[1].Value)]);
        }

        private static string PgType(string t)
        {
            if (t.EndsWith(")")) return t.StartsWith("varbinary") ? "bytea" : "text";
            switch (t)
            {
                case "nvarchar": return "varchar";
                case "nchar": return "char";
                case "bit": return "boolean";
                case "tinyint": return "smallint";
                case "uniqueidentifier": return "uuid";
                case "datetimeoffset": return "timestamptz";
                default: return "timestamp";
            }
        }

        /// <summary>Brackets become double quotes; string literals (N or not) are set aside as \x01n\x01.</summary>
        private static string Lex(string sql, List<string> literals)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < sql.Length; i++)
            {
                char c = sql[i];
                bool national = (c == 'N' || c == 'n') && i + 1 < sql.Length && sql[i + 1] == '\''
                    && (i == 0 || !(char.IsLetterOrDigit(sql[i - 1]) || sql[i - 1] == '_'));
                if (c == '\'' || national)
                {
                    if (national) i++;
                    int j = i + 1;
                    while (j < sql.Length && (sql[j] != '\'' || (j + 1 < sql.Length && sql[j + 1] == '\'' && ++j > 0))) j++;
                    literals.Add(sql.Substring(i, j - i + 1));
                    sb.Append('\x01').Append(literals.Count - 1).Append('\x01');
                    i = j;
                }
                else if (c == '[')
                {
                    var name = new StringBuilder();
                    for (i++; i < sql.Length && !(sql[i] == ']' && (i + 1 >= sql.Length || sql[i + 1] != ']')); i++)
                    {
                        if (sql[i] == ']') i++;
                        name.Append(sql[i] == '"' ? "\"\"" : sql[i].ToString());
                    }
                    sb.Append('"').Append(name).Append('"');
                }
                else sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>The index of the ')' that closes the scope open at index 'from' (or the text's end).</summary>
        private static int Closing(string s, int from)
        {
            int depth = 0;
            for (int i = from + 1; i < s.Length; i++)
            {
                if (s[i] == '(') depth++;
                else if (s[i] == ')' && depth-- == 0) return i;
            }
            return s.Length;
        }
    }
}
