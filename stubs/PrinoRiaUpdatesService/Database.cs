// The service's SQL Server databases (nordario_myschool, My<ClientID>) replaced by one SQLite file, with the T-SQL the app sends translated.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace PrinoRiaUpdatesService
{
    public class Database
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        readonly string cs;
        readonly object gate = new object();

        static Database()
        {
            foreach (var t in new[] { typeof(GetDateFn), typeof(FormatFn), typeof(SortStringFn), typeof(DateFn), typeof(ConvertFn), typeof(TripleDESEncodeFn) })
                SqliteFunction.RegisterFunction(t);
        }

        public Database(string path)
        {
            cs = "Data Source=" + path + ";Version=3";
            if (File.Exists(path)) return;
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            var here = Path.GetDirectoryName(new Uri(typeof(Database).Assembly.CodeBase).LocalPath);
            using (var c = new SqliteConnection("Data Source=" + path + ".new;Version=3"))
            {
                c.Open();
                foreach (var f in new[] { "schema.sql", "seed.sql" })
                    using (var cmd = new SqliteCommand(File.ReadAllText(Path.Combine(here, f)), c)) cmd.ExecuteNonQuery();
            }
            File.Move(path + ".new", path);
        }

        // "nordario_myschool" or "My<ClientID>" of a registered client; both live in this one file (table names do not clash).
        void Check(string dbName)
        {
            var m = Regex.Match(dbName ?? "", @"^My(\d+)$");
            if (dbName == "nordario_myschool" || m.Success && Convert.ToInt64(Run(c => Cmd(c, "SELECT COUNT(*) FROM User_Registration WHERE nClientID=@p0", m.Groups[1].Value).ExecuteScalar())) > 0) return;
            throw new ArgumentException("Cannot open database \"" + dbName + "\" requested by the login.");
        }

        T Run<T>(Func<SqliteConnection, T> f)
        {
            lock (gate)
                using (var c = new SqliteConnection(cs)) { c.Open(); return f(c); }
        }

        SqliteCommand Cmd(SqliteConnection c, string sql, params object[] args)
        {
            var cmd = new SqliteCommand(TranslateTSql(sql), c);
            for (int i = 0; i < args.Length; i++) cmd.Parameters.AddWithValue("@p" + i, args[i] ?? DBNull.Value);
            return cmd;
        }

        public DataTable Table(string dbName, string sql, params object[] args)
        {
            Check(dbName);
            return Run(c => { using (var r = Cmd(c, sql, args).ExecuteReader()) return Load(r); });
        }

        public object Scalar(string dbName, string sql, params object[] args)
        {
            Check(dbName);
            return Run(c => { var v = Cmd(c, sql, args).ExecuteScalar(); return v == DBNull.Value ? null : v; });
        }

        public int Execute(string dbName, string sql, params object[] args)
        {
            Check(dbName);
            return Run(c => Cmd(c, sql, args).ExecuteNonQuery());
        }

        // Column types: the one type all values share (numbers widen to double, mixed to string), else the declared type.
        static DataTable Load(SqliteDataReader r)
        {
            var t = new DataTable("Table");
            var rows = new List<object[]>();
            while (r.Read()) { var v = new object[r.FieldCount]; r.GetValues(v); rows.Add(v); }
            // Unlike SQL Server, where each column keeps its declared type, a column's type here
            // follows the values read, so one query can give long in one call and double or string
            // in another.
            for (int i = 0; i < r.FieldCount; i++)
            {
                Type ty = null;
                foreach (var x in rows.Select(v => v[i]).Where(x => x != DBNull.Value))
                    ty = ty == null || ty == x.GetType() ? x.GetType() : Num(ty) && Num(x.GetType()) ? typeof(double) : typeof(string);
                ty = ty ?? r.GetFieldType(i);
                var name = r.GetName(i);
                while (t.Columns.Contains(name)) name += "1";
                t.Columns.Add(name, ty == typeof(object) || ty == null ? typeof(string) : ty);
            }
            foreach (var v in rows)
                t.Rows.Add(v.Select((x, i) => x == DBNull.Value ? x : Convert.ChangeType(x, t.Columns[i].DataType, Inv)).ToArray());
            return t;
        }
        static bool Num(Type t) => t == typeof(long) || t == typeof(double) || t == typeof(decimal) || t == typeof(int);

        // T-SQL forms of the app's SQL → SQLite: [MyN].[dbo]. prefixes dropped, ISNULL → IFNULL, 'MM/dd/yyyy' literals and CAST(x AS datetime) → 'yyyy-MM-dd HH:mm:ss',
        // CONVERT → TSQL_CONVERT; GETDATE, FORMAT and fnSortString are registered functions.
        public string TranslateTSql(string sql)
        {
            sql = Regex.Replace(sql, @"(\[?\w+\]?\.)?\[?\bdbo\]?\.", "", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\bISNULL\s*\(", "IFNULL(", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"'\d{1,2}/\d{1,2}/\d{4}( \d{1,2}:\d\d(:\d\d)?( ?[AP]M)?)?'", m => "'" + Iso(m.Value.Trim('\'')) + "'");
            sql = Calls(sql, "CAST", a => Regex.IsMatch(a[0], @"\sAS\s+(small)?date(time)?\s*$", RegexOptions.IgnoreCase)
                ? "TSQL_DATE(" + Regex.Replace(a[0], @"\sAS\s+\w+\s*$", "", RegexOptions.IgnoreCase) + ")" : null);
            sql = Calls(sql, "CONVERT", a => "TSQL_CONVERT('" + a[0].Trim() + "'," + a[1] + "," + (a.Count > 2 ? a[2] : "0") + ")");
            return sql;
        }

        // Rewrites each NAME( args ) call (innermost first), split at top-level commas; a null rewrite keeps the call.
        static string Calls(string sql, string name, Func<List<string>, string> rewrite)
        {
            var re = new Regex(@"\b" + name + @"\s*\(", RegexOptions.IgnoreCase);
            for (int from = sql.Length; ;)
            {
                var ms = re.Matches(sql).Cast<Match>().Where(x => x.Index < from).ToList();
                if (ms.Count == 0) return sql;
                var m = ms.Last();
                from = m.Index;
                var args = new List<string>();
                int depth = 0, start = m.Index + m.Length, i = start;
                for (; i < sql.Length; i++)
                {
                    char ch = sql[i];
                    if (ch == '\'') { i = sql.IndexOf('\'', i + 1); if (i < 0) return sql; continue; }
                    if (ch == '(') depth++;
                    else if (ch == ')' && depth-- == 0) break;
                    else if (ch == ',' && depth == 0) { args.Add(sql.Substring(start, i - start)); start = i + 1; }
                }
                if (i >= sql.Length) return sql;
                args.Add(sql.Substring(start, i - start));
                var s = rewrite(args);
                if (s != null) sql = sql.Substring(0, m.Index) + s + sql.Substring(i + 1);
            }
        }

        static readonly string[] InFormats = { "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-dd", "yyyy-MM-ddTHH:mm:ss", "M/d/yyyy", "M/d/yyyy H:mm", "M/d/yyyy H:mm:ss", "M/d/yyyy h:mm tt", "M/d/yyyy h:mm:ss tt", "M/d/yyyy h:mmtt" };
        public static DateTime? ToDate(object v)
        {
            if (v == null || v == DBNull.Value) return null;
            if (v is DateTime d) return d;
            return DateTime.TryParseExact(v.ToString().Trim(), InFormats, Inv, DateTimeStyles.AllowWhiteSpaces, out d) ? d : (DateTime?)null;
        }
        public static string Iso(object v) => ToDate(v)?.ToString("yyyy-MM-dd HH:mm:ss", Inv);

        public static string TripleDES(string value, string key, bool encode)
        {
            if (string.IsNullOrEmpty(value)) return "";
            using (var md5 = MD5.Create())
            using (var des = new TripleDESCryptoServiceProvider { Key = md5.ComputeHash(Encoding.UTF8.GetBytes(key ?? "")), Mode = CipherMode.ECB, Padding = PaddingMode.PKCS7 })
            {
                var b = encode ? Encoding.UTF8.GetBytes(value) : Convert.FromBase64String(value);
                var o = (encode ? des.CreateEncryptor() : des.CreateDecryptor()).TransformFinalBlock(b, 0, b.Length);
                return encode ? Convert.ToBase64String(o) : Encoding.UTF8.GetString(o);
            }
        }

        /// <summary>
        /// Gives the local time as text to the whole second, whereas SQL Server's GETDATE gives a
        /// datetime value with fractions of a second.
        /// </summary>
        [SqliteFunction(Name = "GETDATE", Arguments = 0, FuncType = FunctionType.Scalar)]
        class GetDateFn : SqliteFunction { public override object Invoke(object[] a) => DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", Inv); }

        /// <summary>
        /// A value that does not parse gives NULL here, whereas SQL Server's CAST to a date type
        /// raises a conversion error.
        /// </summary>
        [SqliteFunction(Name = "TSQL_DATE", Arguments = 1, FuncType = FunctionType.Scalar)]
        class DateFn : SqliteFunction { public override object Invoke(object[] a) => Iso(a[0]); }

        // FORMAT(date, '.NET format') as SQL Server 2012+ does.
        [SqliteFunction(Name = "FORMAT", Arguments = 2, FuncType = FunctionType.Scalar)]
        class FormatFn : SqliteFunction
        {
            /// <summary>
            /// Only dates are formatted, so a number or unparseable text gives NULL, whereas SQL
            /// Server's FORMAT also formats numbers, as in FORMAT(12.5, 'N2').
            /// </summary>
            public override object Invoke(object[] a) => ToDate(a[0])?.ToString(a[1].ToString(), Inv);
        }

        // The service's receipt-number sort key: digit runs padded so "R-10" sorts after "R-9".
        [SqliteFunction(Name = "fnSortString", Arguments = 1, FuncType = FunctionType.Scalar)]
        class SortStringFn : SqliteFunction
        {
            public override object Invoke(object[] a) => a[0] == null || a[0] == DBNull.Value ? null : Regex.Replace(a[0].ToString(), @"\d+", m => m.Value.PadLeft(12, '0'));
        }

        // CONVERT(type, value, style): to a date, or to text (a date in the given style), cut to the type's length.
        [SqliteFunction(Name = "TSQL_CONVERT", Arguments = 3, FuncType = FunctionType.Scalar)]
        class ConvertFn : SqliteFunction
        {
            static readonly Dictionary<long, string> Styles = new Dictionary<long, string> {
                { 101, "MM/dd/yyyy" }, { 103, "dd/MM/yyyy" }, { 105, "dd-MM-yyyy" }, { 106, "dd MMM yyyy" }, { 111, "yyyy/MM/dd" },
                { 112, "yyyyMMdd" }, { 120, "yyyy-MM-dd HH:mm:ss" }, { 23, "yyyy-MM-dd" }, { 108, "HH:mm:ss" } };
            public override object Invoke(object[] a)
            {
                if (a[1] == null || a[1] == DBNull.Value) return null;
                string type = a[0].ToString().ToLowerInvariant(), v = a[1].ToString();
                if (type.Contains("date")) return Iso(v);
                var d = ToDate(a[1]);
                if (d != null && Styles.TryGetValue(Convert.ToInt64(a[2]), out var f)) v = d.Value.ToString(f, Inv);
                // A type with no length, such as varchar, is not cut here, whereas SQL Server's
                // CONVERT cuts it to 30 characters; a style missing from Styles, such as 104,
                // keeps the value's plain text where SQL Server would format it.
                var n = Regex.Match(type, @"\((\d+)\)");
                return n.Success && v.Length > int.Parse(n.Groups[1].Value) ? v.Substring(0, int.Parse(n.Groups[1].Value)) : v;
            }
        }

        // For seed.sql: stores values the app reads through gfncAPP_SVR_TripleDESDecode.
        [SqliteFunction(Name = "TripleDESEncode", Arguments = 2, FuncType = FunctionType.Scalar)]
        class TripleDESEncodeFn : SqliteFunction { public override object Invoke(object[] a) => TripleDES(a[0]?.ToString(), a[1]?.ToString(), true); }
    }
}
