// Storage and execution: each client session has its own SQLite connection to the one database file
// (SQLite's locking serialises the writers); T-SQL is translated by TSql and the results are typed
// the way SQL Server would type them (declared column types, else from the values).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Microsoft.Data.Sqlite;
using SQLitePCL;

namespace SqlServerStandIn
{
    enum SqlKind { Int, BigInt, SmallInt, TinyInt, Float, Real, Bit, Decimal, DateTime, Char, VarChar, NChar, NVarChar, Text, NText, Image, VarBinary, Binary }

    sealed class ColType
    {
        public SqlKind Kind;
        public int Length;          // characters or bytes; -1 = max
        public byte Precision = 18, Scale;

        public ColType(SqlKind kind, int length = 0) { Kind = kind; Length = length; }

        public bool IsText => Kind >= SqlKind.Char && Kind <= SqlKind.NText;

        // A declared T-SQL type such as "VARCHAR(100)", "DECIMAL(19,5)", "DATETIME"; null when unknown.
        public static ColType FromDecl(string decl)
        {
            if (string.IsNullOrWhiteSpace(decl)) return null;
            string d = decl.Replace(" ", "").ToUpperInvariant();
            int p = d.IndexOf('(');
            string name = p < 0 ? d : d.Substring(0, p);
            var args = p < 0 ? new int[0] : d.Substring(p + 1).TrimEnd(')').Split(',')
                .Select(a => a == "MAX" ? -1 : int.TryParse(a, out var n) ? n : 0).ToArray();
            int len = args.Length > 0 ? args[0] : 1;
            switch (name)
            {
                case "INT": case "INTEGER": return new ColType(SqlKind.Int);
                case "BIGINT": return new ColType(SqlKind.BigInt);
                case "SMALLINT": return new ColType(SqlKind.SmallInt);
                case "TINYINT": return new ColType(SqlKind.TinyInt);
                case "BIT": return new ColType(SqlKind.Bit);
                case "FLOAT": case "DOUBLE": case "DOUBLEPRECISION": return new ColType(SqlKind.Float);
                case "REAL": return new ColType(SqlKind.Real);
                case "DECIMAL": case "NUMERIC": case "DEC":
                    return new ColType(SqlKind.Decimal) { Precision = (byte)(args.Length > 0 ? args[0] : 18), Scale = (byte)(args.Length > 1 ? args[1] : 0) };
                case "MONEY": return new ColType(SqlKind.Decimal) { Precision = 19, Scale = 4 };
                case "SMALLMONEY": return new ColType(SqlKind.Decimal) { Precision = 10, Scale = 4 };
                // DATE, SMALLDATETIME and DATETIME2 all become the single DateTime kind here,
                // whereas SQL Server keeps them as distinct types with their own ranges and
                // precision.
                case "DATETIME": case "DATE": case "SMALLDATETIME": case "DATETIME2": return new ColType(SqlKind.DateTime);
                case "CHAR": case "CHARACTER": return new ColType(SqlKind.Char, len);
                // A VARCHAR or VARBINARY longer than 8000, or an NVARCHAR longer than 4000,
                // becomes max here, where SQL Server rejects the declaration.
                case "VARCHAR": return new ColType(SqlKind.VarChar, len < 0 || len > 8000 ? -1 : len);
                case "NCHAR": return new ColType(SqlKind.NChar, len);
                case "NVARCHAR": return new ColType(SqlKind.NVarChar, len < 0 || len > 4000 ? -1 : len);
                case "SYSNAME": return new ColType(SqlKind.NVarChar, 128);
                case "TEXT": return new ColType(SqlKind.Text, -1);
                case "NTEXT": return new ColType(SqlKind.NText, -1);
                case "IMAGE": return new ColType(SqlKind.Image, -1);
                case "VARBINARY": return new ColType(SqlKind.VarBinary, len < 0 || len > 8000 ? -1 : len);
                case "BINARY": return new ColType(SqlKind.Binary, len);
                default: return null;
            }
        }

        // The type of a computed column, from the values it holds.
        public static ColType FromValues(List<object[]> rows, int col)
        {
            // A computed column is typed here from the values it returned, not from its expression
            // as SQL Server does. Text whose every value is in the stored date format becomes
            // datetime. A column with no non-null value becomes nvarchar(1).
            bool anyInt = false, anyReal = false, anyText = false, anyBlob = false, allDates = true, wide = false;
            int maxLen = 1;
            foreach (var row in rows)
            {
                switch (row[col])
                {
                    case long l: anyInt = true; if (l < int.MinValue || l > int.MaxValue) wide = true; break;
                    case double _: anyReal = true; break;
                    case string s: anyText = true; maxLen = Math.Max(maxLen, s.Length); if (!Dates.IsStored(s)) allDates = false; break;
                    case byte[] _: anyBlob = true; break;
                }
            }
            if (anyBlob) return new ColType(SqlKind.VarBinary, -1);
            if (anyText) return allDates && !anyInt && !anyReal ? new ColType(SqlKind.DateTime) : new ColType(SqlKind.NVarChar, maxLen > 4000 ? -1 : Math.Max(maxLen, 1));
            if (anyReal) return new ColType(SqlKind.Float);
            if (anyInt) return new ColType(wide ? SqlKind.BigInt : SqlKind.Int);
            return new ColType(SqlKind.NVarChar, 1);   // no value to go by
        }
    }

    sealed class Column
    {
        public string Name;
        public ColType Type;
    }

    sealed class SqlError : Exception
    {
        public int Number;
        /// <summary>
        /// Every error carries severity 16 here whatever its number, while SQL Server's severity
        /// differs from error to error.
        /// </summary>
        public byte Class = 16;

        public SqlError(int number, string message) : base(message) { Number = number; }
    }

    sealed class Result
    {
        public StatementKind Kind;
        public List<Column> Columns;
        public List<object[]> Rows;
        public long Count;
        public SqlError Error;
    }

    // Declared column types of every table, for the translation (which '+' joins strings, which literals are dates).
    sealed class Schema
    {
        readonly object gate = new object();
        Dictionary<string, List<Column>> tables = new Dictionary<string, List<Column>>(StringComparer.OrdinalIgnoreCase);

        public void Load(sqlite3 db)
        {
            var t = new Dictionary<string, List<Column>>(StringComparer.OrdinalIgnoreCase);
            const string sql = "SELECT m.name, p.name, p.type FROM sqlite_master m, pragma_table_info(m.name) p WHERE m.type = 'table' ORDER BY m.name, p.cid";
            if (raw.sqlite3_prepare_v2(db, sql, out sqlite3_stmt st) != raw.SQLITE_OK) return;
            using (st)
            {
                while (raw.sqlite3_step(st) == raw.SQLITE_ROW)
                {
                    string table = raw.sqlite3_column_text(st, 0).utf8_to_string();
                    if (!t.TryGetValue(table, out var cols)) t[table] = cols = new List<Column>();
                    cols.Add(new Column { Name = raw.sqlite3_column_text(st, 1).utf8_to_string(), Type = ColType.FromDecl(raw.sqlite3_column_text(st, 2).utf8_to_string()) });
                }
            }
            lock (gate) tables = t;
        }

        public List<Column> Columns(string table)
        {
            lock (gate) return tables.TryGetValue(table, out var c) ? c : new List<Column>();
        }

        IEnumerable<ColType> TypesOf(string column)
        {
            lock (gate)
                return tables.Values.SelectMany(c => c).Where(c => string.Equals(c.Name, column, StringComparison.OrdinalIgnoreCase) && c.Type != null).Select(c => c.Type).ToList();
        }

        public bool IsTextColumn(string column)
        {
            var types = TypesOf(column).ToList();
            return types.Count > 0 && types.All(t => t.IsText);
        }

        public bool IsDateColumn(string column) => TypesOf(column).Any(t => t.Kind == SqlKind.DateTime);

        public bool IsDateColumn(string table, string column) =>
            Columns(table).Any(c => string.Equals(c.Name, column, StringComparison.OrdinalIgnoreCase) && c.Type != null && c.Type.Kind == SqlKind.DateTime);
    }

    sealed class Database
    {
        public readonly string File;
        public readonly Schema Schema = new Schema();

        public Database(string file)
        {
            File = file;
            using (var s = new DbSession(this))
            {
                s.Exec("PRAGMA journal_mode=WAL");
                Schema.Load(s.Handle);
            }
        }
    }

    // One client's connection to the database.
    sealed class DbSession : IDisposable
    {
        readonly Database database;
        readonly SqliteConnection conn;
        public readonly sqlite3 Handle;

        public DbSession(Database database)
        {
            this.database = database;
            conn = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = database.File, Pooling = false }.ToString());
            conn.Open();
            Handle = conn.Handle;
            raw.sqlite3_db_config(Handle, raw.SQLITE_DBCONFIG_DQS_DML, 0, out int _);
            raw.sqlite3_db_config(Handle, raw.SQLITE_DBCONFIG_DQS_DDL, 0, out int _);
            Exec("PRAGMA busy_timeout=30000");
            conn.CreateCollation("TSQL", Functions.Compare);
            conn.CreateFunction("getdate", () => Dates.Store(DateTime.Now), false);
            conn.CreateFunction<object, object>("len", Functions.Len);
            conn.CreateFunction<string, object, object>("tsql_convert", (t, v) => Functions.Convert(t, v, null));
            conn.CreateFunction<string, object, object, object>("tsql_convert", Functions.Convert);
        }

        public bool InTransaction => raw.sqlite3_get_autocommit(Handle) == 0;

        public void Exec(string sql)
        {
            if (raw.sqlite3_exec(Handle, sql, out string err) != raw.SQLITE_OK) throw MapError(err);
        }

        public void Begin() => Exec("BEGIN IMMEDIATE");

        public void Commit() { if (InTransaction) Exec("COMMIT"); }

        public void Rollback()
        {
            if (InTransaction) Exec("ROLLBACK");
            database.Schema.Load(Handle);
        }

        public void Dispose()
        {
            try { if (InTransaction) Exec("ROLLBACK"); } catch (SqlError) { }
            conn.Dispose();
        }

        // Runs a batch (or script); stops at the first failing statement, whose Result carries the error.
        public List<Result> Execute(string text, IDictionary<string, object> parameters = null, ISet<string> stringParams = null)
        {
            var results = new List<Result>();
            foreach (var toks in TSql.SplitStatements(text))
            {
                Result r;
                try
                {
                    var tr = TSql.Translate(toks, database.Schema, stringParams);
                    r = Run(tr, parameters);
                }
                catch (SqlError e) { r = new Result { Error = e }; }
                catch (Exception e) { r = new Result { Error = new SqlError(102, "Incorrect syntax: " + e.Message) }; }
                results.Add(r);
                // The batch stops at the first failing statement here. SQL Server by default goes
                // on after statement-level errors such as a duplicate key (2627) or a NULL in a
                // NOT NULL column (515).
                if (r.Error != null) break;
            }
            return results;
        }

        Result Run(Translated tr, IDictionary<string, object> parameters)
        {
            var result = new Result { Kind = tr.Kind };
            if (tr.Kind == StatementKind.Ignored) return result;
            bool several = tr.Sql.Count > 1;
            if (several) Exec("SAVEPOINT tsql_statement");
            try
            {
                foreach (var sql in tr.Sql) RunOne(sql, parameters, result);
                if (several) Exec("RELEASE tsql_statement");
            }
            catch (SqlError)
            {
                if (several) { Exec("ROLLBACK TO tsql_statement"); Exec("RELEASE tsql_statement"); }
                throw;
            }
            finally
            {
                if (tr.ChangesSchema) database.Schema.Load(Handle);
            }
            return result;
        }

        void RunOne(string sql, IDictionary<string, object> parameters, Result result)
        {
            if (raw.sqlite3_prepare_v2(Handle, sql, out sqlite3_stmt st) != raw.SQLITE_OK) throw MapError(raw.sqlite3_errmsg(Handle).utf8_to_string());
            using (st)
            {
                Bind(st, parameters);
                int n = raw.sqlite3_column_count(st);
                if (n > 0 && result.Kind == StatementKind.Select)
                {
                    result.Columns = new List<Column>();
                    for (int i = 0; i < n; i++)
                    {
                        string name = raw.sqlite3_column_name(st, i).utf8_to_string();
                        result.Columns.Add(new Column
                        {
                            Name = name == TSql.NoName ? "" : name,
                            Type = ColType.FromDecl(raw.sqlite3_column_decltype(st, i).utf8_to_string()),
                        });
                    }
                    result.Rows = new List<object[]>();
                }
                while (true)
                {
                    int rc = raw.sqlite3_step(st);
                    if (rc == raw.SQLITE_DONE) break;
                    if (rc != raw.SQLITE_ROW) throw MapError(raw.sqlite3_errmsg(Handle).utf8_to_string());
                    if (result.Rows == null) continue;
                    var row = new object[n];
                    for (int i = 0; i < n; i++) row[i] = Value(st, i);
                    result.Rows.Add(row);
                }
                if (result.Columns != null)
                {
                    for (int i = 0; i < n; i++)
                        if (result.Columns[i].Type == null) result.Columns[i].Type = ColType.FromValues(result.Rows, i);
                    result.Count = result.Rows.Count;
                }
                else if (result.Kind == StatementKind.Insert || result.Kind == StatementKind.Update || result.Kind == StatementKind.Delete)
                    result.Count += raw.sqlite3_changes(Handle);
            }
        }

        static object Value(sqlite3_stmt st, int i)
        {
            switch (raw.sqlite3_column_type(st, i))
            {
                case raw.SQLITE_INTEGER: return raw.sqlite3_column_int64(st, i);
                case raw.SQLITE_FLOAT: return raw.sqlite3_column_double(st, i);
                case raw.SQLITE_TEXT: return raw.sqlite3_column_text(st, i).utf8_to_string();
                case raw.SQLITE_BLOB: return raw.sqlite3_column_blob(st, i).ToArray();
                default: return null;
            }
        }

        static void Bind(sqlite3_stmt st, IDictionary<string, object> parameters)
        {
            int count = raw.sqlite3_bind_parameter_count(st);
            for (int i = 1; i <= count; i++)
            {
                string name = raw.sqlite3_bind_parameter_name(st, i).utf8_to_string();
                object v = null;
                if (parameters == null || !parameters.TryGetValue(name, out v))
                    throw new SqlError(137, "Must declare the scalar variable \"" + name + "\".");
                switch (v)
                {
                    case null: raw.sqlite3_bind_null(st, i); break;
                    case long l: raw.sqlite3_bind_int64(st, i, l); break;
                    case bool b: raw.sqlite3_bind_int64(st, i, b ? 1 : 0); break;
                    case double d: raw.sqlite3_bind_double(st, i, d); break;
                    // A decimal is bound as a double here, so it can lose digits that SQL Server
                    // would keep exactly.
                    case decimal m: raw.sqlite3_bind_double(st, i, (double)m); break;
                    case DateTime t: raw.sqlite3_bind_text(st, i, Dates.Store(t)); break;
                    case byte[] bytes: raw.sqlite3_bind_blob(st, i, bytes); break;
                    default: raw.sqlite3_bind_text(st, i, Convert.ToString(v, CultureInfo.InvariantCulture)); break;
                }
            }
        }

        // SQLite's messages turned into SQL Server's error numbers for the cases the project meets.
        static SqlError MapError(string msg)
        {
            msg = msg ?? "unknown error";
            string after = msg.Contains(": ") ? msg.Substring(msg.IndexOf(": ", StringComparison.Ordinal) + 2) : msg;
            if (msg.StartsWith("no such table", StringComparison.Ordinal)) return new SqlError(208, "Invalid object name '" + after + "'.");
            if (msg.StartsWith("no such column", StringComparison.Ordinal)) return new SqlError(207, "Invalid column name '" + after + "'.");
            if (msg.StartsWith("UNIQUE constraint failed", StringComparison.Ordinal)) return new SqlError(2627, "Violation of PRIMARY KEY constraint. Cannot insert duplicate key (" + after + ").");
            if (msg.StartsWith("NOT NULL constraint failed", StringComparison.Ordinal)) return new SqlError(515, "Cannot insert the value NULL into column '" + after + "'; column does not allow nulls.");
            if (msg.StartsWith("table ", StringComparison.Ordinal) && msg.EndsWith("already exists", StringComparison.Ordinal)) return new SqlError(2714, "There is already an object named '" + msg.Substring(6, msg.Length - 21) + "' in the database.");
            if (msg.StartsWith("duplicate column name", StringComparison.Ordinal)) return new SqlError(2705, "Column names in each table must be unique. Column name '" + after + "' is specified more than once.");
            if (msg.Contains("Conversion failed")) return new SqlError(241, msg);
            if (msg.Contains("syntax error")) return new SqlError(102, "Incorrect syntax (" + msg + ").");
            // Messages not matched above come back as number 50000 with SQLite's own text, not the
            // number SQL Server would raise.
            return new SqlError(50000, msg);
        }
    }

    // Functions SQLite lacks, registered on every connection.
    static class Functions
    {
        static readonly string[] Months = { "Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul", "Aug", "Sep", "Oct", "Nov", "Dec" };

        // SQL_Latin1_General_CP1_CI_AS: case-insensitive, trailing blanks ignored.
        public static int Compare(string a, string b) =>
            string.Compare(a.TrimEnd(' '), b.TrimEnd(' '), StringComparison.OrdinalIgnoreCase);

        static bool IsNull(object v) => v == null || v is DBNull;

        public static object Len(object v) => IsNull(v) ? null : (object)(long)Text(v).TrimEnd(' ').Length;

        static string Text(object v)
        {
            switch (v)
            {
                case double d: return d.ToString("R", CultureInfo.InvariantCulture);
                case byte[] b: return Encoding.UTF8.GetString(b);
                default: return System.Convert.ToString(v, CultureInfo.InvariantCulture);
            }
        }

        // CONVERT(type, value[, style]) and CAST(value AS type).
        public static object Convert(string type, object v, object style)
        {
            if (IsNull(v)) return null;
            var ct = ColType.FromDecl(type) ?? new ColType(SqlKind.NVarChar, 30);
            int st = IsNull(style) ? 0 : (int)System.Convert.ToInt64(style, CultureInfo.InvariantCulture);
            if (ct.IsText)
            {
                string s = v is string str && Dates.IsStored(str) ? FormatDate(Dates.Parse(str), st) : Text(v);
                int max = ct.Length <= 0 ? 30 : ct.Length;
                if (ct.Length == -1) max = int.MaxValue;
                if (type.IndexOf('(') < 0) max = 30;
                return s.Length > max ? s.Substring(0, max) : s;
            }
            switch (ct.Kind)
            {
                case SqlKind.DateTime:
                    if (v is string ds)
                    {
                        if (Dates.IsStored(ds)) return ds;
                        if (Dates.TryParse(ds, out var d)) return Dates.Store(d);
                        throw new InvalidOperationException("Conversion failed when converting date and/or time from character string.");
                    }
                    return Dates.Store(new DateTime(1900, 1, 1).AddDays(System.Convert.ToDouble(v, CultureInfo.InvariantCulture)));
                case SqlKind.Float:
                case SqlKind.Real:
                    return System.Convert.ToDouble(v is string fs ? fs.Trim() : v, CultureInfo.InvariantCulture);
                case SqlKind.Decimal:
                    // DECIMAL and NUMERIC results are doubles rounded to the scale here, and the
                    // precision is never checked. SQL Server returns an exact decimal and raises
                    // an overflow error when the value has too many digits.
                    return Math.Round(System.Convert.ToDouble(v is string ms ? ms.Trim() : v, CultureInfo.InvariantCulture), ct.Scale);
                case SqlKind.Bit:
                    // Only numeric text converts to bit here; SQL Server also accepts 'TRUE' and
                    // 'FALSE'.
                    return System.Convert.ToDouble(v is string bs ? bs.Trim() : v, CultureInfo.InvariantCulture) != 0 ? 1L : 0L;
                case SqlKind.Int:
                case SqlKind.BigInt:
                case SqlKind.SmallInt:
                case SqlKind.TinyInt:
                    if (v is string i)
                    {
                        if (long.TryParse(i.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out long l)) return l;
                        throw new InvalidOperationException("Conversion failed when converting the varchar value '" + i + "' to data type int.");
                    }
                    // There is no range check for the target width, so 300 converted to TINYINT
                    // gives 300 here, where SQL Server raises an arithmetic overflow.
                    return (long)Math.Truncate(System.Convert.ToDouble(v, CultureInfo.InvariantCulture));
                default:
                    return v;
            }
        }

        static string FormatDate(DateTime d, int style)
        {
            var c = CultureInfo.InvariantCulture;
            string mon = Months[d.Month - 1];
            switch (style)
            {
                case 101: return d.ToString("MM/dd/yyyy", c);
                case 102: return d.ToString("yyyy.MM.dd", c);
                case 103: return d.ToString("dd/MM/yyyy", c);
                case 104: return d.ToString("dd.MM.yyyy", c);
                case 105: return d.ToString("dd-MM-yyyy", c);
                case 106: return d.ToString("dd", c) + " " + mon + " " + d.ToString("yyyy", c);
                case 107: return mon + " " + d.ToString("dd, yyyy", c);
                case 108: return d.ToString("HH:mm:ss", c);
                case 110: return d.ToString("MM-dd-yyyy", c);
                case 111: return d.ToString("yyyy/MM/dd", c);
                case 112: return d.ToString("yyyyMMdd", c);
                case 113: return d.ToString("dd", c) + " " + mon + " " + d.ToString("yyyy HH:mm:ss:fff", c);
                case 120: return d.ToString("yyyy-MM-dd HH:mm:ss", c);
                case 121: return d.ToString(Dates.StoreFormat, c);
                // Styles not listed above, including the two-digit-year styles such as 3, fall
                // back to the format of style 100 here. SQL Server formats each of those styles in
                // its own way (3 gives dd/mm/yy) and rejects a style it does not know.
                default:
                    int h = d.Hour % 12 == 0 ? 12 : d.Hour % 12;
                    return mon + " " + d.Day.ToString(c).PadLeft(2) + " " + d.ToString("yyyy", c) + " " + h.ToString(c).PadLeft(2) + ":" + d.ToString("mm", c) + (d.Hour < 12 ? "AM" : "PM");
            }
        }
    }
}
