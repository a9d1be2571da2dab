// SQL Server stand-in (stub, not part of EksportImport): runs the T-SQL that the program and its
// scripts send on a SQLite database file. It brings bracketed names, dbo. prefixes, select top N,
// "if object_id(...) is not null drop table" and stored procedures (CREATE PROCEDURE kept in
// memory, bodies run statement by statement) into SQLite.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    /// <summary>Column kinds sent back: Int (INTN 8), Int4 (INTN 4), Float (FLTN 8), NVarChar (4000) and NVarCharMax.</summary>
    public enum Kind { Int, Int4, Float, NVarChar, NVarCharMax }

    public class Column
    {
        public string Name;
        public Kind Kind;
        public Column(string name, Kind kind) { Name = name; Kind = kind; }
    }

    /// <summary>One statement's outcome: a row set (Columns set) or a count of rows affected.</summary>
    public class Result
    {
        public List<Column> Columns;
        public List<object[]> Rows = new List<object[]>();
        public int RowsAffected = -1;
    }

    public class SqlError : Exception
    {
        public int Number;
        public SqlError(int number, string message) : base(message) { Number = number; }
    }

    class Procedure
    {
        public string Name;
        public List<KeyValuePair<string, object>> Params = new List<KeyValuePair<string, object>>();
        public List<string> Statements;
    }

    public class Engine : IDisposable
    {
        readonly SqliteConnection db;
        /// <summary>
        /// Procedures live only in this dictionary, so they are lost when the Engine is disposed
        /// and are never written to the database file. SQL Server keeps them in the database.
        /// </summary>
        readonly Dictionary<string, Procedure> procedures = new Dictionary<string, Procedure>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Every public call takes this lock, so all sessions run one statement at a time, whereas
        /// SQL Server runs sessions concurrently.
        /// </summary>
        public readonly object Sync = new object();

        public Engine(string path)
        {
            db = new SqliteConnection("Data Source=" + path + ";Version=3");
            db.Open();
        }

        public void Dispose()
        {
            db.Dispose();
        }

        /// <summary>Runs a T-SQL script whose batches are separated by GO lines.</summary>
        public void RunScript(string script)
        {
            foreach (string batch in Regex.Split(script, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
            {
                if (batch.Trim().Length > 0)
                {
                    ExecuteBatch(batch, new Dictionary<string, object>());
                }
            }
        }

        public List<Result> ExecuteBatch(string sql, Dictionary<string, object> args)
        {
            lock (Sync)
            {
                Match create = Regex.Match(sql, @"^\s*create\s+proc(?:edure)?\s+([^\s(]+)(.*?)\bas\b(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                if (create.Success)
                {
                    DefineProcedure(create.Groups[1].Value, create.Groups[2].Value, create.Groups[3].Value);
                    return new List<Result>();
                }
                List<Result> results = new List<Result>();
                foreach (string statement in SplitStatements(sql))
                {
                    // The first failing statement ends the whole batch through its exception,
                    // whereas SQL Server goes on to the next statement after many statement-level
                    // errors.
                    Result r = ExecuteStatement(statement, args);
                    if (r != null) results.Add(r);
                }
                return results;
            }
        }

        public List<Result> ExecuteProcedure(string name, Dictionary<string, object> args)
        {
            lock (Sync)
            {
                Procedure proc;
                if (!procedures.TryGetValue(ObjectName(name), out proc))
                {
                    throw new SqlError(2812, "Could not find stored procedure '" + name + "'.");
                }
                Dictionary<string, object> values = new Dictionary<string, object>();
                foreach (KeyValuePair<string, object> p in proc.Params)
                {
                    object sent;
                    // A parameter that was declared without a default and not sent runs as NULL
                    // here, whereas SQL Server rejects the call for a missing parameter.
                    values[p.Key] = args.TryGetValue(p.Key, out sent) ? sent : p.Value;
                }
                foreach (string sentName in args.Keys)
                {
                    if (!values.ContainsKey(sentName))
                    {
                        throw new SqlError(8145, "@" + sentName + " is not a parameter for procedure " + proc.Name + ".");
                    }
                }
                List<Result> results = new List<Result>();
                foreach (string statement in proc.Statements)
                {
                    Result r = ExecuteStatement(statement, values);
                    if (r != null) results.Add(r);
                }
                return results;
            }
        }

        /// <summary>Column names and declared types of a table, as SqlBulkCopy asks for them.</summary>
        public List<KeyValuePair<string, string>> TableColumns(string table)
        {
            lock (Sync)
            {
                List<KeyValuePair<string, string>> columns = new List<KeyValuePair<string, string>>();
                using (SqliteCommand cmd = new SqliteCommand("pragma table_info(" + Quote(ObjectName(table)) + ")", db))
                using (SqliteDataReader rd = cmd.ExecuteReader())
                {
                    while (rd.Read())
                    {
                        columns.Add(new KeyValuePair<string, string>(rd["name"].ToString(), rd["type"].ToString()));
                    }
                }
                if (columns.Count == 0)
                {
                    throw new SqlError(208, "Invalid object name '" + table + "'.");
                }
                return columns;
            }
        }

        public int InsertRows(string table, List<string> columns, List<object[]> rows)
        {
            lock (Sync)
            {
                List<string> names = new List<string>();
                List<string> marks = new List<string>();
                for (int i = 0; i < columns.Count; i++)
                {
                    names.Add(Quote(columns[i]));
                    marks.Add("@p" + i);
                }
                string sql = "insert into " + Quote(ObjectName(table)) + " (" + string.Join(", ", names) + ") values (" + string.Join(", ", marks) + ")";
                using (SqliteTransaction tx = db.BeginTransaction())
                {
                    foreach (object[] row in rows)
                    {
                        using (SqliteCommand cmd = new SqliteCommand(sql, db, tx))
                        {
                            for (int i = 0; i < columns.Count; i++) cmd.Parameters.AddWithValue("@p" + i, row[i]);
                            cmd.ExecuteNonQuery();
                        }
                    }
                    tx.Commit();
                }
                return rows.Count;
            }
        }

        static string Quote(string name)
        {
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }

        /// <summary>"[dbo].[name]", "dbo.name" or "[name]" gives "name".</summary>
        public static string ObjectName(string name)
        {
            List<string> unused = new List<string>();
            string t = Translate(name, unused).Trim();
            if (t.StartsWith("\"") && t.EndsWith("\"")) t = t.Substring(1, t.Length - 2).Replace("\"\"", "\"");
            return t;
        }

        void DefineProcedure(string name, string parameters, string body)
        {
            Procedure proc = new Procedure();
            proc.Name = ObjectName(name);
            foreach (string p in SplitTopLevel(parameters.Trim().TrimStart('(').TrimEnd(')'), ','))
            {
                Match m = Regex.Match(p, @"^\s*@(\w+)\s+[^=]*?(?:=\s*(.*?))?\s*(?:out|output)?\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                if (m.Success)
                {
                    // OUTPUT is accepted but ignored: values assigned to such a parameter are
                    // never sent back, unlike in SQL Server.
                    proc.Params.Add(new KeyValuePair<string, object>(m.Groups[1].Value.ToLowerInvariant(), Literal(m.Groups[2].Value)));
                }
            }
            body = Regex.Replace(body, @"^\s*begin\b(.*)\bend\s*;?\s*$", "$1", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            proc.Statements = SplitStatements(body);
            // A procedure with the same name is silently replaced, whereas SQL Server refuses a
            // CREATE PROCEDURE for a name already in use.
            procedures[proc.Name] = proc;
        }

        static object Literal(string text)
        {
            text = text.Trim();
            if (text.Length == 0 || text.Equals("null", StringComparison.OrdinalIgnoreCase)) return DBNull.Value;
            if (text.StartsWith("'") || text.StartsWith("N'")) return text.Substring(text.IndexOf('\'') + 1).TrimEnd('\'').Replace("''", "'");
            long l;
            if (long.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out l)) return l;
            return double.Parse(text, CultureInfo.InvariantCulture);
        }

        Result ExecuteStatement(string statement, Dictionary<string, object> args)
        {
            List<string> paramNames = new List<string>();
            string sql = Translate(statement, paramNames).Trim();
            // SET statements are dropped without effect, so options such as NOCOUNT or XACT_ABORT
            // change nothing here, unlike in SQL Server.
            if (sql.Length == 0 || Regex.IsMatch(sql, @"^set\s", RegexOptions.IgnoreCase))
            {
                return null;
            }
            try
            {
                using (SqliteCommand cmd = new SqliteCommand(sql, db))
                {
                    foreach (string p in new HashSet<string>(paramNames))
                    {
                        object v;
                        cmd.Parameters.AddWithValue("@" + p, args.TryGetValue(p, out v) ? v : DBNull.Value);
                    }
                    using (SqliteDataReader rd = cmd.ExecuteReader())
                    {
                        Result r = new Result();
                        if (rd.FieldCount > 0)
                        {
                            r.Columns = new List<Column>();
                            while (rd.Read())
                            {
                                object[] row = new object[rd.FieldCount];
                                for (int i = 0; i < rd.FieldCount; i++) row[i] = Normalize(rd.GetValue(i));
                                r.Rows.Add(row);
                            }
                            for (int i = 0; i < rd.FieldCount; i++)
                            {
                                r.Columns.Add(new Column(rd.GetName(i), KindOf(r.Rows, i, rd.GetDataTypeName(i))));
                            }
                        }
                        else if (Regex.IsMatch(sql, @"^(insert|update|delete)\s", RegexOptions.IgnoreCase))
                        {
                            r.RowsAffected = rd.RecordsAffected;
                        }
                        return r;
                    }
                }
            }
            catch (SqliteException e)
            {
                // Every SQLite failure becomes error 50000 with SQLite's text, whereas SQL Server
                // reports its own number, such as 2627 for a duplicate key.
                throw new SqlError(50000, e.Message.Replace("\r\n", " "));
            }
        }

        static object Normalize(object v)
        {
            if (v == null || v is DBNull) return DBNull.Value;
            if (v is bool) return (bool)v ? 1L : 0L;
            if (v is byte || v is short || v is int || v is long || v is sbyte || v is ushort || v is uint) return Convert.ToInt64(v);
            if (v is float) return double.Parse(((float)v).ToString("R", CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
            if (v is double || v is decimal) return Convert.ToDouble(v);
            // Dates are sent as text and blobs as UTF-8 text, whereas SQL Server would send
            // datetime and varbinary values.
            if (v is DateTime) return ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            if (v is byte[]) return Encoding.UTF8.GetString((byte[])v);
            return v.ToString();
        }

        /// <summary>
        /// Column types come from the returned values, not from the schema. The same column can
        /// therefore come back as int in one query and float or nvarchar in another, and an
        /// all-NULL column falls back to its declared type. In SQL Server the types follow the
        /// schema.
        /// </summary>
        static Kind KindOf(List<object[]> rows, int column, string declared)
        {
            bool any = false, allInt = true, allNumber = true, longText = false;
            foreach (object[] row in rows)
            {
                object v = row[column];
                if (v is DBNull) continue;
                any = true;
                allInt &= v is long;
                allNumber &= v is long || v is double;
                longText |= v is string && ((string)v).Length > 4000;
            }
            if (!any) return KindOfDeclared(declared);
            if (allInt) return Kind.Int;
            if (allNumber) return Kind.Float;
            return longText ? Kind.NVarCharMax : Kind.NVarChar;
        }

        public static Kind KindOfDeclared(string declared)
        {
            string d = (declared ?? "").ToLowerInvariant();
            if (d.Contains("int") || d == "bit") return Kind.Int;
            if (d.Contains("real") || d.Contains("floa") || d.Contains("doub") || d.Contains("dec") || d.Contains("num")) return Kind.Float;
            return Kind.NVarChar;
        }

        /// <summary>Splits on ';' outside quotes, brackets and parentheses.</summary>
        public static List<string> SplitStatements(string sql)
        {
            List<string> list = new List<string>();
            foreach (string s in SplitTopLevel(sql, ';'))
            {
                if (s.Trim().Length > 0) list.Add(s);
            }
            return list;
        }

        static List<string> SplitTopLevel(string text, char separator)
        {
            List<string> parts = new List<string>();
            int depth = 0, start = 0;
            char quote = '\0';
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (quote != '\0')
                {
                    if (c == quote) quote = '\0';
                }
                else if (c == '\'') quote = '\'';
                else if (c == '[') quote = ']';
                else if (c == '"') quote = '"';
                else if (c == '(') depth++;
                else if (c == ')') depth--;
                else if (c == separator && depth == 0)
                {
                    parts.Add(text.Substring(start, i - start));
                    start = i + 1;
                }
            }
            parts.Add(text.Substring(start));
            return parts;
        }

        /// <summary>
        /// T-SQL to SQLite: [name] and [a]]b] become "name" and "a]b", N'..' becomes '..', dbo. goes,
        /// @Param becomes @param (collected in paramNames), select top N becomes ... limit N, and
        /// "if object_id('x') is not null drop table y" becomes "drop table if exists y".
        /// </summary>
        public static string Translate(string text, List<string> paramNames)
        {
            text = Regex.Replace(text, @"^\s*if\s+object_id\s*\(\s*N?'(?:[^']|'')*'\s*\)\s+is\s+not\s+null\s+drop\s+table\s+", "drop table if exists ", RegexOptions.IgnoreCase);
            StringBuilder sb = new StringBuilder();
            int i = 0;
            while (i < text.Length)
            {
                char c = text[i];
                if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < text.Length && text[i + 1] == '\'' && (i == 0 || !IsWord(text[i - 1]))))
                {
                    if (c != '\'') i++;
                    int start = i++;
                    while (i < text.Length)
                    {
                        if (text[i] == '\'' && i + 1 < text.Length && text[i + 1] == '\'') i += 2;
                        else if (text[i++] == '\'') break;
                    }
                    sb.Append(text, start, i - start);
                }
                else if (c == '-' && i + 1 < text.Length && text[i + 1] == '-')
                {
                    while (i < text.Length && text[i] != '\n') i++;
                }
                else if (c == '[' || IsWord(c) && (i == 0 || !IsWord(text[i - 1]) && text[i - 1] != '@'))
                {
                    string name;
                    if (c == '[')
                    {
                        StringBuilder id = new StringBuilder();
                        i++;
                        while (i < text.Length)
                        {
                            if (text[i] == ']' && i + 1 < text.Length && text[i + 1] == ']') { id.Append(']'); i += 2; }
                            else if (text[i] == ']') { i++; break; }
                            else id.Append(text[i++]);
                        }
                        name = Quote(id.ToString());
                    }
                    else
                    {
                        int start = i;
                        while (i < text.Length && IsWord(text[i])) i++;
                        name = text.Substring(start, i - start);
                    }
                    int j = i;
                    while (j < text.Length && char.IsWhiteSpace(text[j])) j++;
                    if ((name.Equals("dbo", StringComparison.OrdinalIgnoreCase) || name == "\"dbo\"") && j < text.Length && text[j] == '.')
                    {
                        i = j + 1;
                        while (i < text.Length && char.IsWhiteSpace(text[i])) i++;
                    }
                    else
                    {
                        sb.Append(name);
                    }
                }
                else if (c == '@' && i + 1 < text.Length && text[i + 1] != '@' && (i == 0 || text[i - 1] != '@'))
                {
                    int start = ++i;
                    while (i < text.Length && IsWord(text[i])) i++;
                    string name = text.Substring(start, i - start).ToLowerInvariant();
                    paramNames.Add(name);
                    sb.Append('@').Append(name);
                }
                else
                {
                    sb.Append(c);
                    i++;
                }
            }
            string r = sb.ToString();
            Match top = Regex.Match(r, @"^(\s*select\s+)top\s*\(?\s*(\d+)\s*\)?\s+", RegexOptions.IgnoreCase);
            if (top.Success)
            {
                r = top.Groups[1].Value + r.Substring(top.Length).TrimEnd().TrimEnd(';') + " limit " + top.Groups[2].Value;
            }
            return r;
        }

        static bool IsWord(char c)
        {
            return char.IsLetterOrDigit(c) || c == '_' || c == '$' || c == '#';
        }
    }
}
