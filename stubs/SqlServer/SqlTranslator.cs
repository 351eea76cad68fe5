// 替身 SQL Server 的一部分：把本项目发出的 SQL Server 方言改写成 SQLite 能执行的语句。
// 只改写 SQLite 没有的：GETDATE()、DATEDIFF(DAY, a, b)、CONVERT(DATETIME, x)、SELECT TOP n、
// DELETE 别名 FROM 表 别名、dbo. 前缀，以及同一批中没有 ';' 分隔的相邻语句。
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServer
{
    public static class SqlTranslator
    {
        public static List<string> Translate(string batch)
        {
            string sql = Regex.Replace(batch, @"\bdbo\.", "", RegexOptions.IgnoreCase);
            // GETDATE becomes SQLite's local-time text value, precise to the second. SQL Server
            // returns a datetime value.
            sql = Regex.Replace(sql, @"\bGETDATE\s*\(\s*\)", "datetime('now','localtime')", RegexOptions.IgnoreCase);
            sql = RewriteCalls(sql);
            List<string> result = new List<string>();
            foreach (string statement in Split(sql))
            {
                string s = statement.Trim();
                // Only a TOP with a plain number at the very start of a statement is rewritten.
                // TOP (n), or TOP inside a subquery, is left unchanged, although SQL Server
                // accepts both.
                Match top = Regex.Match(s, @"^SELECT\s+TOP\s+(\d+)\s+", RegexOptions.IgnoreCase);
                if (top.Success) s = "SELECT " + s.Substring(top.Length) + " LIMIT " + top.Groups[1].Value;
                Match del = Regex.Match(s, @"^DELETE\s+(\w+)\s+FROM\s+(\w+)\s+(\w+)\s+WHERE\b", RegexOptions.IgnoreCase);
                if (del.Success && string.Equals(del.Groups[1].Value, del.Groups[3].Value, StringComparison.OrdinalIgnoreCase))
                    s = "DELETE FROM " + del.Groups[2].Value + " AS " + del.Groups[1].Value + " WHERE" + s.Substring(del.Length);
                if (s.Length > 0) result.Add(s);
            }
            return result;
        }

        /// <summary>改写 DATEDIFF(DAY, a, b) 与 CONVERT(DATETIME, x)，参数中嵌套的调用一并改写</summary>
        private static string RewriteCalls(string sql)
        {
            Regex call = new Regex(@"\b(DATEDIFF|CONVERT)\s*\(", RegexOptions.IgnoreCase);
            int start = 0;
            Match m;
            while ((m = call.Match(sql, start)).Success)
            {
                List<string> args = new List<string>();
                int depth = 0, argStart = m.Index + m.Length, i = argStart;
                for (; i < sql.Length; i++)
                {
                    char c = sql[i];
                    if (c == '\'') i = Math.Max(sql.IndexOf('\'', i + 1), i);
                    else if (c == '(') depth++;
                    else if (c == ')' && depth-- == 0) break;
                    else if (c == ',' && depth == 0)
                    {
                        args.Add(sql.Substring(argStart, i - argStart));
                        argStart = i + 1;
                    }
                }
                args.Add(sql.Substring(argStart, i - argStart));
                string name = m.Groups[1].Value.ToUpperInvariant();
                string kind = args[0].Trim().ToUpperInvariant();
                string replacement = null;
                // Only DATEDIFF with the DAY unit and CONVERT with exactly two arguments are
                // rewritten. Other DATEDIFF units and CONVERT calls that pass a style argument
                // pass through unchanged, although SQL Server accepts them.
                if (name == "DATEDIFF" && kind == "DAY" && args.Count == 3)
                    replacement = "CAST(julianday(date(" + RewriteCalls(args[2]) + ")) - julianday(date(" + RewriteCalls(args[1]) + ")) AS INTEGER)";
                else if (name == "CONVERT" && kind == "DATETIME" && args.Count == 2)
                    replacement = "datetime(" + RewriteCalls(args[1]) + ")";
                if (replacement == null)
                {
                    start = m.Index + m.Length;
                    continue;
                }
                sql = sql.Substring(0, m.Index) + replacement + sql.Substring(i + 1);
                start = m.Index + replacement.Length;
            }
            return sql;
        }

        /// <summary>按 ';' 与语句开头的 DELETE/INSERT/UPDATE 把一批拆成单条语句（引号与括号内不拆）</summary>
        private static List<string> Split(string sql)
        {
            List<string> statements = new List<string>();
            StringBuilder current = new StringBuilder();
            int depth = 0;
            for (int i = 0; i < sql.Length; i++)
            {
                char c = sql[i];
                if (c == '\'')
                {
                    int end = sql.IndexOf('\'', i + 1);
                    while (end >= 0 && end + 1 < sql.Length && sql[end + 1] == '\'') end = sql.IndexOf('\'', end + 2);
                    if (end < 0) end = sql.Length - 1;
                    current.Append(sql, i, end - i + 1);
                    i = end;
                    continue;
                }
                if (c == '(') depth++;
                if (c == ')') depth--;
                if (c == ';' && depth == 0)
                {
                    statements.Add(current.ToString());
                    current.Clear();
                    continue;
                }
                if (depth == 0 && char.IsLetter(c) && (i == 0 || !(char.IsLetterOrDigit(sql[i - 1]) || sql[i - 1] == '_' || sql[i - 1] == '.' || sql[i - 1] == '@'))
                    && Regex.IsMatch(sql.Substring(i, Math.Min(7, sql.Length - i)), @"^(DELETE|INSERT|UPDATE)\b", RegexOptions.IgnoreCase)
                    && current.ToString().Trim().Length > 0)
                {
                    statements.Add(current.ToString());
                    current.Clear();
                }
                current.Append(c);
            }
            statements.Add(current.ToString());
            return statements;
        }
    }
}
