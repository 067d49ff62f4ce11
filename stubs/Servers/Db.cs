// Stand-in for the program's SQL Server database (not served here): an in-memory SQLite
// database made from 002_sylaTro/Database/schema.sql and seed.sql, running the program's
// T-SQL after rewriting the forms it uses (brackets, dbo., WITH(NOLOCK), TOP n, N'', string +,
// exec of procedures, SCOPE_IDENTITY, OUTPUT INSERTED, sys.tables); bit columns and bit
// expressions come back as bit.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace Servers
{
    class DbError : Exception
    {
        public int Number;
        public DbError(string m, int n = 50000) : base(m) { Number = n; }
    }

    class Result
    {
        public string[] Names;      // null: no result set (row count only)
        public string[] DeclTypes;
        public List<object[]> Rows = new List<object[]>();
        public long Count;
        public int Cmd = 0xC1;      // DONE curcmd: C1 select, C3 insert, C4 delete, C5 update
    }

    partial class Db
    {
        readonly SqliteConnection cn;
        public readonly object Lock = new object();
        Dictionary<string, object> curParams;
        bool fmtOnly;

        public Db(string schemaFile, string seedFile)
        {
            // The database lives only in this connection's memory. It is rebuilt from the schema
            // and seed files each time a Db is made and is lost with it, unlike SQL Server, which
            // keeps its data on disk.
            cn = new SqliteConnection("Data Source=:memory:");
            cn.Open();
            // Text columns and literals compare by ordinal rules with case and trailing blanks
            // ignored. A case-insensitive SQL Server collation also ignores both but orders text
            // by language rules, so sorting of accented or non-Latin text can differ.
            cn.CreateCollation("TSQL", (a, b) => string.Compare(a?.TrimEnd(), b?.TrimEnd(), StringComparison.OrdinalIgnoreCase));
            RegisterFunctions();
            foreach (var st in SplitGo(Schema(File.ReadAllText(schemaFile)))) Exec(st);
            // a bit column takes 'true'/'false' text as SQL Server does, as 1/0
            foreach (var c in Query("select m.name, p.name from sqlite_master m join pragma_table_info(m.name) p where m.type='table' and upper(p.type)='BIT'").Rows)
                foreach (var on in new[] { "insert", "update of \"" + c[1] + "\"" })
                    Exec($"create trigger \"bit_{c[0]}_{c[1]}_{on.Substring(0, 6)}\" after {on} on \"{c[0]}\" when typeof(new.\"{c[1]}\")='text' begin update \"{c[0]}\" set \"{c[1]}\"=case lower(trim(\"{c[1]}\")) when 'true' then 1 when 'false' then 0 else \"{c[1]}\" end where rowid=new.rowid; end");
            Run(File.ReadAllText(seedFile), null, out var err);
            if (err != null) throw err;
            // fb_media names the folder of the company's sounds: the seed's relative name is taken from here (silent placeholders)
            Query("update companiaparametros set ParametroValor=@0 where ParametroID='fb_media'", Path.Combine(Path.GetDirectoryName(Path.GetFullPath(schemaFile)), Scalar("select ParametroValor from companiaparametros where ParametroID='fb_media'") as string ?? "media"));
        }

        static IEnumerable<string> SplitGo(string s) => Regex.Split(s, @"^\s*GO\s*$|;\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase).Where(x => x.Trim().Length > 0);

        /// <summary>T-SQL CREATE TABLE text to SQLite: IDENTITY to AUTOINCREMENT keys, text columns compared as SQL Server does.</summary>
        static string Schema(string t)
        {
            t = Regex.Replace(t, @"--[^\n]*", "");
            t = Regex.Replace(t, @"\[dbo\]\.|\bdbo\.", "", RegexOptions.IgnoreCase);
            t = Regex.Replace(t, @"\[([^\]]+)\]", "\"$1\"");
            t = Regex.Replace(t, @"\b(?:INT|BIGINT)\s+(?:NOT\s+NULL\s+)?IDENTITY\s*\(\s*\d+\s*,\s*\d+\s*\)(\s+NOT\s+NULL)?", "INTEGER PRIMARY KEY AUTOINCREMENT", RegexOptions.IgnoreCase);
            t = Regex.Replace(t, @"\(\s*MAX\s*\)", "", RegexOptions.IgnoreCase);
            t = Regex.Replace(t, @"\b(N?VARCHAR|N?CHAR|N?TEXT)(\s*\(\s*(?:\d+|MAX)\s*\))?", "$0 COLLATE TSQL", RegexOptions.IgnoreCase);
            return t;
        }

        void Exec(string sql)
        {
            using var c = cn.CreateCommand(); c.CommandText = sql; c.ExecuteNonQuery();
        }

        // ---------- running a batch ----------
        public List<Result> Run(string tsql, Dictionary<string, object> ps, out Exception err)
        {
            var res = new List<Result>(); err = null;
            // Every batch and bulk insert holds this one lock, so statements never run at the same
            // time, unlike separate SQL Server sessions.
            lock (Lock)
            {
                var old = curParams;
                curParams = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase); fmtOnly = false;
                if (ps != null) foreach (var kv in ps) curParams[kv.Key.StartsWith("@") ? kv.Key : "@" + kv.Key] = kv.Value;
                try
                {
                    foreach (var st in Sql.Statements(Sql.Tokens(tsql)))
                        res.AddRange(Statement(st));
                }
                catch (SqliteException se) { err = Translate(se); }
                catch (Exception e) { err = e; }
                finally { curParams = old; }
            }
            return res;
        }

        /// <summary>
        /// Only missing tables, columns and functions get SQL Server's message text and the numbers
        /// 208, 207 and 195. Any other SQLite failure keeps SQLite's message and becomes 50000 plus
        /// the SQLite error code, which is not a SQL Server error number.
        /// </summary>
        static DbError Translate(SqliteException se)
        {
            var m = Regex.Match(se.Message, @"'(.*)'");
            string msg = m.Success ? m.Groups[1].Value : se.Message;
            var t = Regex.Match(msg, @"^no such table: (.*)$");
            if (t.Success) return new DbError("Invalid object name '" + t.Groups[1].Value + "'.", 208);
            t = Regex.Match(msg, @"^no such column: (.*)$");
            if (t.Success) return new DbError("Invalid column name '" + t.Groups[1].Value + "'.", 207);
            t = Regex.Match(msg, @"^no such function: (.*)$");
            if (t.Success) return new DbError("'" + t.Groups[1].Value + "' is not a recognized built-in function name.", 195);
            return new DbError(msg, 50000 + se.SqliteErrorCode);
        }

        IEnumerable<Result> Statement(List<Tok> st)
        {
            var first = st.First(t => t.K != 'w');
            string kw = first.Text.Trim('"').ToLowerInvariant();
            if (kw == "set" && st.Count(t => t.K != 'w') >= 3 && Sql.Render(st).Trim().StartsWith("set fmtonly", StringComparison.OrdinalIgnoreCase))
                fmtOnly = Sql.Render(st).Trim().EndsWith("on", StringComparison.OrdinalIgnoreCase);
            // These statements are dropped without effect, whereas SQL Server carries out each
            // one: BEGIN, COMMIT and ROLLBACK open or undo no transaction, PRINT sends no message,
            // and SET @v = ... assigns nothing. Only SET FMTONLY is acted on, just above.
            if (kw == "set" || kw == "begin" || kw == "commit" || kw == "rollback" || kw == "print" || kw == "use") return new Result[0];
            if (kw == "if") return If(st);
            if (kw == "exec" || kw == "execute" || (st.All(t => t.K != 'o' || t.Text == "," || t.Text == "-" || t.Text == "=" || t.Text == ".") && Procs.ContainsKey(kw)))
                return CallProc(st);
            var q = Query(Sql.Render(st, true));
            if (q.Names != null) BitColumns(st, q);
            if (fmtOnly) { q.Rows.Clear(); q.Count = 0; }
            return new[] { q };
        }

        /// <summary>
        /// Result columns SQL Server gives as bit where SQLite knows no declared type: CAST(x AS bit),
        /// CONVERT(bit, x), ISNULL(bit, y), a bit dbo function, a bit column in parentheses.
        /// </summary>
        void BitColumns(List<Tok> st, Result q)
        {
            var t = st.Where(x => x.K != 'w').ToList();
            var items = Sql.SelectList(t);
            if (items == null || items.Count != q.Names.Length) return;
            var tables = t.Where((x, i) => i > 0 && (x.K == 'i' || x.K == 'q') && Regex.IsMatch(t[i - 1].Text, "^(from|join)$", RegexOptions.IgnoreCase)).Select(x => x.Text.Trim('"')).ToList();
            for (int i = 0; i < items.Count; i++)
                if (q.DeclTypes[i] == "" && IsBit(items[i], tables)) q.DeclTypes[i] = "BIT";
        }

        bool IsBit(List<Tok> e, List<string> tables)
        {
            if (e.Count == 0) return false;
            string f = e[0].Text.Trim('"').ToLowerInvariant();
            if (f == "(" && Sql.Close(e, 0) == e.Count - 1) return IsBit(e.GetRange(1, e.Count - 2), tables);
            if (e.Count > 2 && e[1].Text == "(" && Sql.Close(e, 1) == e.Count - 1)
                return f == "cast" ? e[e.Count - 2].Text.Equals("bit", StringComparison.OrdinalIgnoreCase) && e[e.Count - 3].Text.Equals("as", StringComparison.OrdinalIgnoreCase)
                    : f == "tconvert" ? e[2].Text.Equals("'bit'", StringComparison.OrdinalIgnoreCase)
                    : f == "ifnull" ? IsBit(Sql.Args(e)[0], tables) : BitFunctions.Contains(f);
            if ((e.Count == 1 || (e.Count == 3 && e[1].Text == ".")) && e[e.Count - 1].K is 'i' or 'q')
                return tables.Any(tb => Scalar("select 1 from pragma_table_info(@0) where name=@1 collate nocase and upper(type)='BIT'", tb, e[e.Count - 1].Text.Trim('"')) != null);
            return false;
        }

        /// <summary>IF condition statement [ELSE statement]: the condition is evaluated, then one branch runs.</summary>
        IEnumerable<Result> If(List<Tok> st)
        {
            int start = st.FindIndex(t => t.K != 'w') + 1, d = 0, cond = -1, els = -1;
            for (int i = start; i < st.Count; i++)
            {
                var t = st[i];
                if (t.Text == "(") d++; if (t.Text == ")") d--;
                if (d != 0 || t.K != 'i') continue;
                string w = t.Text.ToLowerInvariant();
                if (cond < 0 && w is "select" or "insert" or "update" or "delete" or "exec" or "execute" or "begin" or "set" or "return") cond = i;
                else if (cond >= 0 && w == "else") { els = i; break; }
            }
            if (cond < 0) throw new DbError("Incorrect syntax near the keyword 'IF'.", 156);
            bool yes = Convert.ToInt64(Scalar("select case when " + Sql.Render(st.GetRange(start, cond - start), true) + " then 1 else 0 end")) == 1;
            var branch = yes ? st.GetRange(cond, (els < 0 ? st.Count : els) - cond) : els < 0 ? new List<Tok>() : st.GetRange(els + 1, st.Count - els - 1);
            var res = new List<Result>();
            foreach (var s2 in Sql.Statements(branch)) res.AddRange(Statement(s2));
            return res;
        }

        IEnumerable<Result> CallProc(List<Tok> st)
        {
            var t = st.Where(x => x.K != 'w').ToList();
            int i = t[0].Text.ToLowerInvariant() is "exec" or "execute" ? 1 : 0;
            if (t.Count > i + 2 && t[i + 1].Text == "=") i += 2; // exec @ret = proc
            while (i < t.Count - 1 && t[i].Text == ".") i++;
            while (i + 2 < t.Count && t[i + 1].Text == ".") i += 2; // db..proc, schema.proc
            string name = t[i].Text.Trim('"');
            var args = new List<object>(); var cur = new List<Tok>();
            for (int k = i + 1; k <= t.Count; k++)
            {
                if (k == t.Count || t[k].Text == ",") { if (cur.Count > 0) args.Add(ArgValue(cur)); cur.Clear(); }
                else cur.Add(t[k]);
            }
            if (!Procs.TryGetValue(name.ToLowerInvariant(), out var p))
                throw new DbError("Could not find stored procedure '" + name + "'.", 2812);
            return p(this, args.ToArray());
        }

        object ArgValue(List<Tok> a)
        {
            if (a.Count >= 3 && a[0].K == 'i' && a[0].Text.StartsWith("@") && a[1].Text == "=") a = a.Skip(2).ToList();
            if (a.Count > 1 && a.Last().Text.ToLowerInvariant() is "output" or "out") a = a.Take(a.Count - 1).ToList();
            string s = string.Concat(a.Select(x => x.Text));
            if (a.Count == 1 && a[0].K == 's') return Sql.Unquote(a[0].Text);
            if (a.Count == 1 && a[0].K == 'i' && a[0].Text.StartsWith("@")) return curParams.TryGetValue(a[0].Text, out var v) ? v : null;
            if (s.Equals("null", StringComparison.OrdinalIgnoreCase)) return null;
            if (long.TryParse(s, out var l)) return l;
            if (double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out var d)) return d;
            return s;
        }

        public Result Query(string sql, params object[] args)
        {
            using var c = cn.CreateCommand();
            c.CommandText = sql;
            for (int i = 0; i < args.Length; i++) c.Parameters.AddWithValue("@" + i, args[i] ?? DBNull.Value);
            foreach (Match m in Regex.Matches(Regex.Replace(sql, "'(?:[^']|'')*'", "''"), @"(?<![@\w])@[A-Za-z_]\w*"))
                if (!c.Parameters.Contains(m.Value) && curParams != null && curParams.TryGetValue(m.Value, out var v)) c.Parameters.AddWithValue(m.Value, Bind(v));
                else if (!c.Parameters.Contains(m.Value) && !Regex.IsMatch(m.Value, @"^@\d+$")) throw new DbError("Must declare the scalar variable \"" + m.Value + "\".", 137);
            var r = new Result();
            string kw = Regex.Match(sql, @"^\s*\(*\s*(\w+)").Groups[1].Value.ToLowerInvariant();
            r.Cmd = kw == "insert" ? 0xC3 : kw == "delete" ? 0xC4 : kw == "update" ? 0xC5 : 0xC1;
            using var rd = c.ExecuteReader();
            if (rd.FieldCount > 0)
            {
                r.Names = new string[rd.FieldCount]; r.DeclTypes = new string[rd.FieldCount];
                for (int i = 0; i < rd.FieldCount; i++) { r.Names[i] = Regex.IsMatch(rd.GetName(i), @"^[A-Za-z_@#][\w$#@]*$") ? rd.GetName(i) : ""; r.DeclTypes[i] = DeclType(rd, i); }
                while (rd.Read())
                {
                    var row = new object[rd.FieldCount];
                    for (int i = 0; i < row.Length; i++) row[i] = rd.IsDBNull(i) ? null : rd.GetValue(i);
                    r.Rows.Add(row);
                }
                r.Count = r.Rows.Count;
            }
            rd.Close();
            if (r.Names == null) r.Count = Math.Max(0, rd.RecordsAffected);
            return r;
        }

        static string DeclType(SqliteDataReader rd, int i)
        {
            // declared column type when the column is a plain table column; "" for expressions
            try { return rd.GetDataTypeName(i) is string s && !(s is "INTEGER" or "REAL" or "TEXT" or "BLOB") ? s : ""; } catch { return ""; }
        }

        static object Bind(object v) => v switch { null => DBNull.Value, DateTime d => Rd.Fmt(d), bool b => b ? 1 : 0, _ => v };

        /// <summary>First column of the first row, or null.</summary>
        public object Scalar(string sql, params object[] args)
        {
            var r = Query(sql, args);
            return r.Rows.Count > 0 ? r.Rows[0][0] : null;
        }

        public static Result Table(string[] names, params object[][] rows)
        {
            var r = new Result { Names = names, DeclTypes = names.Select(_ => "").ToArray() };
            r.Rows.AddRange(rows); r.Count = rows.Length; return r;
        }

        /// <summary>Rows of a bulk copy: columns matched by name, unknown columns left out.</summary>
        public int Insert(string table, string[] names, List<object[]> rows)
        {
            lock (Lock)
            {
                var cols = Query("select name from pragma_table_info(@0)", table).Rows.Select(r => (string)r[0]).ToList();
                if (cols.Count == 0) throw new DbError("Invalid object name '" + table + "'.", 208);
                var idx = Enumerable.Range(0, names.Length).Where(i => cols.Any(c => c.Equals(names[i], StringComparison.OrdinalIgnoreCase))).ToList();
                string sql = "insert into \"" + table + "\" (" + string.Join(",", idx.Select(i => "\"" + names[i] + "\"")) + ") values (" + string.Join(",", idx.Select((_, k) => "@" + k)) + ")";
                using var tx = cn.BeginTransaction();
                foreach (var row in rows) Query(sql, idx.Select(i => Bind(row[i])).ToArray());
                tx.Commit();
                return rows.Count;
            }
        }

        // ---------- T-SQL built-in functions ----------
        void Fn(string name, Func<object[], object> f) => cn.CreateFunction<object>(name, a => f(a.Select(x => x is DBNull ? null : x).ToArray()), false);

        static string S(object o) => o == null ? null : o is double d ? d.ToString("R", CultureInfo.InvariantCulture) : o is byte[] b ? Encoding.UTF8.GetString(b) : Convert.ToString(o, CultureInfo.InvariantCulture);
        static double N(object o) => o == null ? 0 : o is long l ? l : o is double d ? d : double.TryParse(S(o), NumberStyles.Float, CultureInfo.InvariantCulture, out var x) ? x : 0;

        void RegisterFunctions()
        {
            Fn("isnull", a => a[0] ?? a[1]);
            Fn("len", a => a[0] == null ? null : (object)(long)S(a[0]).TrimEnd().Length);
            Fn("getdate", a => Rd.Fmt(DateTime.Now));
            Fn("sysdatetime", a => Rd.Fmt(DateTime.Now));
            Fn("sysutcdatetime", a => Rd.Fmt(DateTime.UtcNow));
            Fn("getutcdate", a => Rd.Fmt(DateTime.UtcNow));
            Fn("newid", a => Guid.NewGuid().ToString().ToUpperInvariant());
            // Anything that parses as an invariant-culture double counts as numeric. SQL Server's
            // ISNUMERIC also accepts forms such as a lone currency symbol, so results can differ.
            Fn("isnumeric", a => a[0] != null && double.TryParse(S(a[0]), NumberStyles.Float, CultureInfo.InvariantCulture, out _) ? 1L : 0L);
            Fn("charindex", a => a[0] == null || a[1] == null ? null : (object)(long)(S(a[1]).IndexOf(S(a[0]), Math.Max(0, (int)N(a.Length > 2 ? a[2] : 1L) - 1), StringComparison.OrdinalIgnoreCase) + 1));
            Fn("tleft", a => a[0] == null ? null : S(a[0]).Substring(0, Math.Min(S(a[0]).Length, Math.Max(0, (int)N(a[1])))));
            Fn("tright", a => a[0] == null ? null : S(a[0]).Substring(Math.Max(0, S(a[0]).Length - Math.Max(0, (int)N(a[1])))));
            Fn("ltrim", a => S(a[0])?.TrimStart());
            Fn("rtrim", a => S(a[0])?.TrimEnd());
            Fn("year", a => Tds(a[0])?.Year);
            Fn("month", a => Tds(a[0])?.Month);
            Fn("day", a => Tds(a[0])?.Day);
            // CONVERT returns its value unchanged. The type name, which the rewriter turns into a
            // string, is ignored, whereas SQL Server converts to that type. So CONVERT(int, '12')
            // stays the text '12' here.
            Fn("tconvert", a => a[1]);
            // Hours, minutes and seconds come from the truncated elapsed time, while SQL Server
            // counts the boundaries crossed: from 10:59 to 11:01 SQL Server gives 1 hour and this
            // gives 0. Dateparts not tested here, such as week or quarter, fall through to a
            // difference in years.
            Fn("datediff", a => { var x = Tds(a[1]); var y = Tds(a[2]); if (x == null || y == null) return null; var s = S(a[0]).ToLowerInvariant(); var d = y.Value - x.Value;
                return (long)(s.StartsWith("d") ? (y.Value.Date - x.Value.Date).TotalDays : s.StartsWith("h") ? d.TotalHours : s.StartsWith("mi") || s == "n" ? d.TotalMinutes : s.StartsWith("s") ? d.TotalSeconds : s.StartsWith("m") ? (y.Value.Year * 12 + y.Value.Month) - (x.Value.Year * 12 + x.Value.Month) : y.Value.Year - x.Value.Year); });
            // As in DATEDIFF, a datepart that matches none of these prefixes, such as week,
            // quarter or the minute abbreviation n, adds years instead, unlike SQL Server.
            Fn("dateadd", a => { var x = Tds(a[2]); if (x == null) return null; var s = S(a[0]).ToLowerInvariant(); int n = (int)N(a[1]);
                return Rd.Fmt(s.StartsWith("d") ? x.Value.AddDays(n) : s.StartsWith("h") ? x.Value.AddHours(n) : s.StartsWith("mi") ? x.Value.AddMinutes(n) : s.StartsWith("s") ? x.Value.AddSeconds(n) : s.StartsWith("m") ? x.Value.AddMonths(n) : x.Value.AddYears(n)); });
            foreach (var f in Functions) { var ff = f.Value; Fn(f.Key, a => ff(this, a)); }
        }

        static DateTime? Tds(object o) => o == null ? null : TdsSession.Date(S(o));
    }

    class Tok
    {
        public char K; // w space, s string, i identifier/word, q quoted identifier, n number, o operator
        public string Text;
        public Tok(char k, string t) { K = k; Text = t; }
    }

    /// <summary>Tokenizer and rewriter of the T-SQL forms the program sends.</summary>
    static class Sql
    {
        public static string Unquote(string s) => s.Substring(1, s.Length - 2).Replace("''", "'");
        /// <summary>SQL text; with collate, text literals compare as SQL Server does (case and trailing blanks ignored).</summary>
        public static string Render(List<Tok> t, bool collate = false) => string.Concat(t.Select(x => collate && x.K == 's' && x.Text.StartsWith("'") ? x.Text + " COLLATE TSQL " : x.Text));

        public static List<Tok> Tokens(string s)
        {
            var r = new List<Tok>(); int i = 0;
            while (i < s.Length)
            {
                char c = s[i]; int j = i + 1;
                if (char.IsWhiteSpace(c)) { while (j < s.Length && char.IsWhiteSpace(s[j])) j++; r.Add(new Tok('w', " ")); }
                else if (c == '-' && j < s.Length && s[j] == '-') { while (j < s.Length && s[j] != '\n') j++; r.Add(new Tok('w', " ")); }
                else if (c == '/' && j < s.Length && s[j] == '*') { int e = s.IndexOf("*/", j + 1); j = e < 0 ? s.Length : e + 2; r.Add(new Tok('w', " ")); }
                else if (c == '\'' || ((c == 'N' || c == 'n') && j < s.Length && s[j] == '\''))
                {
                    int k = c == '\'' ? j : j + 1;
                    while (k < s.Length) { if (s[k] == '\'') { if (k + 1 < s.Length && s[k + 1] == '\'') k += 2; else break; } else k++; }
                    j = Math.Min(k + 1, s.Length);
                    string lit = s.Substring(c == '\'' ? i : i + 1, j - (c == '\'' ? i : i + 1));
                    if (!lit.EndsWith("'") || lit.Length < 2) lit += "'";
                    r.Add(new Tok('s', lit));
                }
                else if (c == '[') { int e = s.IndexOf(']', j); j = e < 0 ? s.Length : e + 1; r.Add(new Tok('q', "\"" + s.Substring(i + 1, j - i - 2) + "\"")); }
                else if (c == '"') { int e = s.IndexOf('"', j); j = e < 0 ? s.Length : e + 1; r.Add(new Tok('q', s.Substring(i, j - i))); }
                else if (char.IsDigit(c) || (c == '.' && j < s.Length && char.IsDigit(s[j])))
                {
                    if (c == '0' && j < s.Length && (s[j] == 'x' || s[j] == 'X'))
                    { j++; while (j < s.Length && Uri.IsHexDigit(s[j])) j++; r.Add(new Tok('s', "X'" + s.Substring(i + 2, j - i - 2) + "'")); i = j; continue; }
                    while (j < s.Length && (char.IsDigit(s[j]) || s[j] == '.')) j++;
                    if (j < s.Length && (s[j] == 'e' || s[j] == 'E')) { j++; if (j < s.Length && (s[j] == '+' || s[j] == '-')) j++; while (j < s.Length && char.IsDigit(s[j])) j++; }
                    r.Add(new Tok('n', s.Substring(i, j - i)));
                }
                else if (char.IsLetter(c) || c == '_' || c == '@' || c == '#')
                {
                    while (j < s.Length && (char.IsLetterOrDigit(s[j]) || s[j] == '_' || s[j] == '@' || s[j] == '#' || s[j] == '$')) j++;
                    r.Add(new Tok('i', s.Substring(i, j - i)));
                }
                else
                {
                    string two = j < s.Length ? s.Substring(i, 2) : "";
                    if (two is "<>" or "<=" or ">=" or "!=" or "||" or "!<" or "!>") j++;
                    r.Add(new Tok('o', s.Substring(i, j - i)));
                }
                i = j;
            }
            return r;
        }

        /// <summary>The column expressions of a statement that starts with SELECT (aliases dropped); null for any other.</summary>
        public static List<List<Tok>> SelectList(List<Tok> t)
        {
            if (t.Count == 0 || !Is(t[0], "select")) return null;
            var items = new List<List<Tok>> { new List<Tok>() };
            int d = 0;
            for (int i = Is(t[Math.Min(1, t.Count - 1)], "distinct") || Is(t[Math.Min(1, t.Count - 1)], "all") ? 2 : 1; i < t.Count; i++)
            {
                var x = t[i];
                if (d == 0 && (x.Text == ";" || x.Text.TrimStart().StartsWith("LIMIT ") || Regex.IsMatch(x.Text, "^(from|into|where|group|order|having|union|except|intersect)$", RegexOptions.IgnoreCase))) break;
                if (x.Text == "(") d++; if (x.Text == ")") d--;
                if (d == 0 && x.Text == ",") items.Add(new List<Tok>()); else items[items.Count - 1].Add(x);
            }
            for (int k = 0; k < items.Count; k++)
            {
                var e = items[k]; int n = e.Count;
                if (n > 2 && Is(e[n - 2], "as")) items[k] = e.GetRange(0, n - 2);
                else if (n > 1 && (e[n - 1].K == 'i' || e[n - 1].K == 'q') && !Is(e[n - 1], "end") && e[n - 2].Text != ".") items[k] = e.GetRange(0, n - 1);
            }
            return items;
        }

        /// <summary>Index of the parenthesis that closes the one at i.</summary>
        public static int Close(List<Tok> t, int i)
        {
            for (int d = 0; i < t.Count; i++) { if (t[i].Text == "(") d++; if (t[i].Text == ")" && --d == 0) return i; }
            return -1;
        }

        /// <summary>The arguments of a call name(a, b, ...).</summary>
        public static List<List<Tok>> Args(List<Tok> call)
        {
            var r = new List<List<Tok>> { new List<Tok>() }; int d = 0;
            foreach (var x in call.GetRange(2, call.Count - 3))
            {
                if (x.Text == "(") d++; if (x.Text == ")") d--;
                if (d == 0 && x.Text == ",") r.Add(new List<Tok>()); else r[r.Count - 1].Add(x);
            }
            return r;
        }

        static bool Is(Tok t, string w) => t.K == 'i' && t.Text.Equals(w, StringComparison.OrdinalIgnoreCase);
        static int Next(List<Tok> t, int i) { i++; while (i < t.Count && t[i].K == 'w') i++; return i; }
        static int Prev(List<Tok> t, int i) { i--; while (i >= 0 && t[i].K == 'w') i--; return i; }

        /// <summary>Rewrites and splits a batch into statements.</summary>
        public static List<List<Tok>> Statements(List<Tok> t)
        {
            // token-level rewrites
            for (int i = 0; i < t.Count; i++)
            {
                var x = t[i];
                if (x.K == 'i' && x.Text.StartsWith("@") && !x.Text.StartsWith("@@")) x.Text = x.Text.ToLowerInvariant();
                if ((Is(x, "dbo") || x.Text.Equals("\"dbo\"", StringComparison.OrdinalIgnoreCase)) && i + 1 < t.Count && t[i + 1].Text == ".") { t.RemoveRange(i, 2); i--; continue; }
                if (Is(x, "with")) // WITH (NOLOCK) and other table hints
                {
                    int a = Next(t, i);
                    if (a < t.Count && t[a].Text == "(" && Next(t, a) < t.Count && (Is(t[Next(t, a)], "nolock") || Is(t[Next(t, a)], "rowlock") || Is(t[Next(t, a)], "updlock") || Is(t[Next(t, a)], "readuncommitted")))
                    {
                        int e = a; while (e < t.Count && t[e].Text != ")") e++;
                        t.RemoveRange(i, Math.Min(e + 1, t.Count) - i); t.Insert(i, new Tok('w', " ")); continue;
                    }
                }
                if (Is(x, "sys") && i + 2 < t.Count && t[i + 1].Text == "." && Is(t[i + 2], "tables"))
                { t.RemoveRange(i, 3); t.Insert(i, new Tok('i', "(select name, type from sqlite_master where type='table')")); continue; }
                if (Is(x, "@@identity")) x.Text = "last_insert_rowid()";
                // @@TRANCOUNT and @@ERROR always read as 0, whereas SQL Server reports the open
                // transactions and the last statement's error number.
                if (Is(x, "@@trancount") || Is(x, "@@error")) x.Text = "0";
                // SCOPE_IDENTITY() and IDENT_CURRENT('t') both become last_insert_rowid() with
                // their arguments dropped. The result is the connection's last inserted rowid in
                // any table, not SQL Server's identity for the current scope or for the named
                // table.
                if (Is(x, "scope_identity") || Is(x, "ident_current")) { x.Text = "last_insert_rowid"; int a = Next(t, i); int e = a; while (e < t.Count && t[e].Text != ")") e++; if (e > a + 1) t.RemoveRange(a + 1, e - a - 1); }
                if ((Is(x, "left") || Is(x, "right")) && Next(t, i) < t.Count && t[Next(t, i)].Text == "(") x.Text = "t" + x.Text.ToLowerInvariant();
                if (Is(x, "isnull") && Next(t, i) < t.Count && t[Next(t, i)].Text == "(") x.Text = "ifnull";
                if (Is(x, "convert") && Next(t, i) < t.Count && t[Next(t, i)].Text == "(") x.Text = "tconvert";
                if ((Is(x, "dateadd") || Is(x, "datediff") || Is(x, "tconvert")) && Next(t, i) < t.Count)
                {   // first argument is a name (datepart or type): make it a string
                    int a = Next(t, Next(t, i)); int e = a; int depth = 0;
                    while (e < t.Count && !(depth == 0 && (t[e].Text == "," || t[e].Text == ")"))) { if (t[e].Text == "(") depth++; if (t[e].Text == ")") depth--; e++; }
                    if (a < t.Count && e < t.Count) { string nm = Render(t.GetRange(a, e - a)).Trim(); t.RemoveRange(a, e - a); t.Insert(a, new Tok('s', "'" + nm.Replace("'", "") + "'")); }
                }
            }
            Top(t); Concat(t); Output(t);
            // split
            var res = new List<List<Tok>>(); var cur = new List<Tok>(); int d = 0;
            string firstKw = null; bool sawSelect = false, sawValues = false; Tok prev = null;
            foreach (var x in t)
            {
                if (x.Text == "(") d++; if (x.Text == ")") d--;
                bool kw = x.K == 'i' && d == 0 && (Is(x, "select") || Is(x, "insert") || Is(x, "update") || Is(x, "delete") || Is(x, "exec") || Is(x, "execute") || Is(x, "set"));
                bool split = x.Text == ";" && d == 0;
                if (kw && firstKw != null && firstKw != "if")
                {
                    bool cont = Is(x, "select") && (prev != null && (Is(prev, "union") || Is(prev, "all") || Is(prev, "except") || Is(prev, "intersect") || prev.Text == "(")
                        || (firstKw == "insert" && !sawSelect && !sawValues));
                    if (Is(x, "set") && firstKw == "update") cont = true;
                    if ((Is(x, "exec") || Is(x, "execute")) && firstKw == "insert" && !sawSelect && !sawValues) cont = true;
                    if (!cont) split = true;
                }
                if (split)
                {
                    if (cur.Any(y => y.K != 'w')) res.Add(cur);
                    cur = new List<Tok>(); firstKw = null; sawSelect = sawValues = false; prev = null;
                    if (x.Text == ";") continue;
                }
                cur.Add(x);
                if (x.K != 'w')
                {
                    if (firstKw == null) firstKw = x.Text.ToLowerInvariant();
                    else if (Is(x, "select")) sawSelect = true;
                    else if (Is(x, "values")) sawValues = true;
                    prev = x;
                }
            }
            if (cur.Any(y => y.K != 'w')) res.Add(cur);
            return res;
        }

        /// <summary>TOP n / TOP (n) → LIMIT n at the end of the same SELECT.</summary>
        static void Top(List<Tok> t)
        {
            for (int i = 0; i < t.Count; i++)
            {
                if (!Is(t[i], "top")) continue;
                int a = Next(t, i); string n; int end;
                if (a < t.Count && t[a].Text == "(") { int b = Next(t, a); n = t[b].Text; end = Next(t, b); }
                else { n = t[a].Text; end = a; }
                t.RemoveRange(i, end - i + 1); t.Insert(i, new Tok('w', " "));
                int d = 0, k = i;
                for (; k < t.Count; k++)
                {
                    if (t[k].Text == "(") d++;
                    if (t[k].Text == ")") { if (d == 0) break; d--; }
                    if (d == 0 && (t[k].Text == ";" || (k > i && (Is(t[k], "union") || Is(t[k], "insert") || Is(t[k], "update") || Is(t[k], "delete") || Is(t[k], "exec") || (Is(t[k], "select") && !Is(t[Prev(t, k)], "union") && !Is(t[Prev(t, k)], "all")))))) break;
                }
                t.Insert(k, new Tok('i', " LIMIT " + n + " "));
            }
        }

        /// <summary>'text' + x: string + becomes ||, along the whole chain.</summary>
        static void Concat(List<Tok> t)
        {
            bool changed = true;
            while (changed)
            {
                changed = false;
                for (int i = 0; i < t.Count; i++)
                {
                    if (t[i].Text != "+") continue;
                    int l = Prev(t, i), r = Next(t, i);
                    bool str = (l >= 0 && t[l].K == 's') || (r < t.Count && t[r].K == 's');
                    if (!str && l >= 0) { int ls = OperandStart(t, l); int p = Prev(t, ls); if (p >= 0 && t[p].Text == "||") str = true; }
                    if (!str && r < t.Count) { int re = OperandEnd(t, r); int nx = Next(t, re); if (nx < t.Count && t[nx].Text == "||") str = true; }
                    if (str) { t[i].Text = "||"; changed = true; }
                }
            }
        }

        static int OperandStart(List<Tok> t, int l)
        {
            if (t[l].Text == ")") { int d = 0; for (; l >= 0; l--) { if (t[l].Text == ")") d++; if (t[l].Text == "(") { d--; if (d == 0) break; } } int p = Prev(t, l); if (p >= 0 && (t[p].K == 'i' || t[p].K == 'q')) l = p; }
            while (l >= 2 && t[l - 1].Text == "." ) l -= 2;
            return Math.Max(l, 0);
        }

        static int OperandEnd(List<Tok> t, int r)
        {
            while (r + 2 < t.Count && t[r + 1].Text == ".") r += 2;
            int n = Next(t, r);
            if ((t[r].K == 'i' || t[r].K == 'q') && n < t.Count && t[n].Text == "(") r = n;
            if (t[r].Text == "(") { int d = 0; for (; r < t.Count; r++) { if (t[r].Text == "(") d++; if (t[r].Text == ")") { d--; if (d == 0) break; } } }
            return Math.Min(r, t.Count - 1);
        }

        /// <summary>INSERT ... OUTPUT INSERTED.x VALUES (...) → INSERT ... VALUES (...) RETURNING x.</summary>
        static void Output(List<Tok> t)
        {
            for (int i = 0; i < t.Count; i++)
            {
                if (!Is(t[i], "output")) continue;
                int e = i + 1;
                while (e < t.Count && !Is(t[e], "values") && !Is(t[e], "select") && !Is(t[e], "where") && !Is(t[e], "from")) e++;
                var cols = Render(t.GetRange(i + 1, e - i - 1));
                cols = Regex.Replace(cols, @"\b(inserted|deleted)\.", "", RegexOptions.IgnoreCase);
                t.RemoveRange(i, e - i);
                int k = i; int d = 0;
                for (; k < t.Count; k++) { if (t[k].Text == "(") d++; if (t[k].Text == ")") d--; if (d == 0 && t[k].Text == ";") break; }
                t.Insert(k, new Tok('i', " RETURNING " + cols + " "));
            }
        }
    }
}
