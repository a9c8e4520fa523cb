// Translation of the T-SQL the project sends into SQLite's dialect.
// Works on tokens: names, literals and operators are rewritten where SQLite differs from SQL Server.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>
    /// Turns T-SQL text into SQLite statements: SplitStatements cuts a batch at GO lines and ';',
    /// Tokenize yields Tok values, and Translate sorts each statement into a StatementKind and
    /// returns the rewritten SQL in a Translated, flagging DDL as schema-changing. Other statements
    /// pass in order through Catalogs, Functions, Concatenation, DateLiterals and SelectLists, the
    /// third and fourth asking the Schema which names are text or date columns. Dates holds the
    /// accepted literal forms and the one stored form.
    /// </summary>
    enum TokKind { Word, Quoted, String, Number, Param, Op, Raw }

    sealed class Tok
    {
        public TokKind Kind;
        public string Text;

        public Tok(TokKind kind, string text) { Kind = kind; Text = text; }

        public bool Is(string word) => (Kind == TokKind.Word || Kind == TokKind.Op) && string.Equals(Text, word, StringComparison.OrdinalIgnoreCase);
        public bool IsName => (Kind == TokKind.Word && !TSql.Keywords.Contains(Text)) || Kind == TokKind.Quoted;

        public string Sql()
        {
            switch (Kind)
            {
                case TokKind.Quoted: return "\"" + Text.Replace("\"", "\"\"") + "\"";
                case TokKind.String: return "'" + Text.Replace("'", "''") + "'";
                default: return Text;
            }
        }
    }

    enum StatementKind { Select, Insert, Update, Delete, Ddl, Ignored }

    sealed class Translated
    {
        public StatementKind Kind;
        public List<string> Sql = new List<string>();
        public bool ChangesSchema;
    }

    static class TSql
    {
        public const string NoName = "__noname__";

        public static readonly HashSet<string> Keywords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "select", "from", "where", "group", "order", "by", "having", "union", "all", "distinct", "as", "and", "or", "not",
            "is", "null", "in", "like", "between", "case", "when", "then", "else", "end", "exists", "on", "join", "left", "right",
            "inner", "outer", "cross", "full", "into", "values", "set", "insert", "update", "delete", "top", "asc", "desc", "with",
            "except", "intersect", "collate", "escape", "create", "table", "alter", "drop", "add", "primary", "key", "default",
            "constraint", "unique", "check", "foreign", "references", "identity",
        };

        static readonly HashSet<string> ListEnd = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "from", "into", "where", "group", "order", "having", "union", "except", "intersect",
        };

        // ---- tokens ----

        public static List<Tok> Tokenize(string s)
        {
            var list = new List<Tok>();
            int i = 0;
            while (i < s.Length)
            {
                char c = s[i];
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '-' && i + 1 < s.Length && s[i + 1] == '-')
                {
                    while (i < s.Length && s[i] != '\n') i++;
                    continue;
                }
                if (c == '/' && i + 1 < s.Length && s[i + 1] == '*')
                {
                    int e = s.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    i = e < 0 ? s.Length : e + 2;
                    continue;
                }
                if ((c == 'N' || c == 'n') && i + 1 < s.Length && s[i + 1] == '\'') { i++; c = '\''; }
                // Double-quoted text always becomes an identifier, as in SQL Server with
                // QUOTED_IDENTIFIER ON; since SET statements are dropped, turning that option off
                // changes nothing here, while SQL Server would then read it as a string.
                if (c == '\'' || c == '"' || c == '[')
                {
                    char close = c == '[' ? ']' : c;
                    var sb = new StringBuilder();
                    i++;
                    while (i < s.Length)
                    {
                        if (s[i] == close)
                        {
                            if (i + 1 < s.Length && s[i + 1] == close) { sb.Append(close); i += 2; continue; }
                            i++;
                            break;
                        }
                        sb.Append(s[i++]);
                    }
                    list.Add(new Tok(c == '\'' ? TokKind.String : TokKind.Quoted, sb.ToString()));
                    continue;
                }
                if (char.IsDigit(c) || (c == '.' && i + 1 < s.Length && char.IsDigit(s[i + 1])))
                {
                    int st = i;
                    while (i < s.Length && char.IsDigit(s[i])) i++;
                    if (i < s.Length && s[i] == '.') { i++; while (i < s.Length && char.IsDigit(s[i])) i++; }
                    if (i + 1 < s.Length && (s[i] == 'e' || s[i] == 'E'))
                    {
                        int j = i + 1;
                        if (j < s.Length && (s[j] == '+' || s[j] == '-')) j++;
                        if (j < s.Length && char.IsDigit(s[j])) { i = j; while (i < s.Length && char.IsDigit(s[i])) i++; }
                    }
                    list.Add(new Tok(TokKind.Number, s.Substring(st, i - st)));
                    continue;
                }
                if (char.IsLetter(c) || c == '_' || c == '#' || c == '@')
                {
                    int st = i;
                    i++;
                    while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '#' || s[i] == '$' || s[i] == '@')) i++;
                    string w = s.Substring(st, i - st);
                    list.Add(new Tok(c == '@' ? TokKind.Param : TokKind.Word, w));
                    continue;
                }
                string two = i + 1 < s.Length ? s.Substring(i, 2) : "";
                if (two == "<=" || two == ">=" || two == "<>" || two == "!=" || two == "||" || two == "!<" || two == "!>")
                {
                    list.Add(new Tok(TokKind.Op, two));
                    i += 2;
                    continue;
                }
                list.Add(new Tok(TokKind.Op, c.ToString()));
                i++;
            }
            return list;
        }

        public static string Join(IEnumerable<Tok> toks)
        {
            var sb = new StringBuilder();
            Tok prev = null;
            foreach (var t in toks)
            {
                if (prev != null && !(t.Text == "." && t.Kind == TokKind.Op) && !(prev.Text == "." && prev.Kind == TokKind.Op)) sb.Append(' ');
                sb.Append(t.Sql());
                prev = t;
            }
            return sb.ToString();
        }

        // A script or batch split into statements: GO lines, then ';' outside literals.
        public static List<List<Tok>> SplitStatements(string text)
        {
            var result = new List<List<Tok>>();
            var chunk = new StringBuilder();
            foreach (var line in (text + "\n").Split('\n'))
            {
                // GO is split on here, by the server; SQL Server itself does not know GO, which
                // only client tools treat as a separator, and reports a syntax error for it.
                if (line.Trim().Equals("GO", StringComparison.OrdinalIgnoreCase)) { AddChunk(result, chunk.ToString()); chunk.Clear(); }
                else chunk.Append(line).Append('\n');
            }
            AddChunk(result, chunk.ToString());
            return result;
        }

        static void AddChunk(List<List<Tok>> result, string text)
        {
            var cur = new List<Tok>();
            foreach (var t in Tokenize(text))
            {
                if (t.Kind == TokKind.Op && t.Text == ";") { if (cur.Count > 0) result.Add(cur); cur = new List<Tok>(); }
                else cur.Add(t);
            }
            if (cur.Count > 0) result.Add(cur);
        }

        // ---- statements ----

        public static Translated Translate(List<Tok> toks, Schema schema, ISet<string> stringParams)
        {
            var tr = new Translated();
            var first = toks[0];
            // SET, USE and PRINT are dropped without effect, whereas SQL Server changes the
            // session option, switches database or sends the message.
            if (first.Is("set") || first.Is("use") || first.Is("print")) { tr.Kind = StatementKind.Ignored; return tr; }
            if (first.Is("create") && toks.Count > 1 && toks[1].Is("table"))
            {
                tr.Kind = StatementKind.Ddl; tr.ChangesSchema = true;
                tr.Sql.Add(CreateTable(toks));
                return tr;
            }
            if (first.Is("alter") && toks.Count > 3 && toks[1].Is("table"))
            {
                tr.Kind = StatementKind.Ddl; tr.ChangesSchema = true;
                tr.Sql.AddRange(AlterTable(toks));
                return tr;
            }
            if (first.Is("drop") && toks.Count == 5 && toks[1].Is("index") && toks[3].Text == ".")
            {
                tr.Kind = StatementKind.Ddl; tr.ChangesSchema = true;
                tr.Sql.Add("DROP INDEX " + toks[4].Sql());
                return tr;
            }
            if (first.Is("create") || first.Is("drop") || first.Is("alter")) { tr.Kind = StatementKind.Ddl; tr.ChangesSchema = true; }
            else if (first.Is("insert")) tr.Kind = StatementKind.Insert;
            else if (first.Is("update")) tr.Kind = StatementKind.Update;
            else if (first.Is("delete")) tr.Kind = StatementKind.Delete;
            else tr.Kind = StatementKind.Select;

            toks = Catalogs(toks);
            toks = Functions(toks);
            Concatenation(toks, schema, stringParams);
            DateLiterals(toks, schema);
            toks = SelectLists(toks);
            tr.Sql.Add(Join(toks));
            return tr;
        }

        // create table T (COL TYPE ..., ...): SQL Server types kept as declared, text columns compare like SQL Server.
        static string CreateTable(List<Tok> toks)
        {
            int open = toks.FindIndex(t => t.Text == "(" && t.Kind == TokKind.Op);
            if (open < 0) return Join(toks);
            int close = Match(toks, open);
            var defs = SplitTop(toks, open + 1, close);
            var parts = new List<string>();
            foreach (var def in defs) parts.Add(ColumnDef(def, false));
            return Join(toks.Take(open)) + " (" + string.Join(", ", parts) + ")";
        }

        static IEnumerable<string> AlterTable(List<Tok> toks)
        {
            // alter table T add c1 type, c2 type NOT NULL  -> one ALTER per column
            int add = toks.FindIndex(t => t.Is("add"));
            if (add < 0) { yield return Join(toks); yield break; }
            string table = Join(toks.Skip(2).Take(add - 2));
            foreach (var def in SplitTop(toks, add + 1, toks.Count))
            {
                int skip = def.Count > 0 && def[0].Is("column") ? 1 : 0;
                yield return "ALTER TABLE " + table + " ADD COLUMN " + ColumnDef(def.Skip(skip).ToList(), true);
            }
        }

        static string ColumnDef(List<Tok> def, bool forAlter)
        {
            if (def.Count < 2 || !def[0].IsName && def[0].Kind != TokKind.Word) return Join(def);
            if (def[0].Is("constraint") || def[0].Is("primary") || def[0].Is("unique") || def[0].Is("foreign") || def[0].Is("check"))
                return Join(def);
            string name = def[0].Sql();
            int i = 1;
            var type = new StringBuilder(def[i++].Text.ToUpperInvariant());
            if (i < def.Count && def[i].Text == "(")
            {
                int c = Match(def, i);
                type.Append('(');
                for (int k = i + 1; k < c; k++) type.Append(def[k].Is("max") ? "2147483647" : def[k].Text);
                type.Append(')');
                i = c + 1;
            }
            var rest = def.Skip(i).ToList();
            string t = type.ToString();
            bool identity = false;
            int id = rest.FindIndex(x => x.Is("identity"));
            if (id >= 0)
            {
                identity = true;
                // The (seed, increment) after IDENTITY is removed with it, so numbering follows
                // SQLite AUTOINCREMENT, from 1 upward by 1, whatever seed and step SQL Server
                // would use.
                int n = id + 1 < rest.Count && rest[id + 1].Text == "(" ? Match(rest, id + 1) - id + 1 : 1;
                rest.RemoveRange(id, n);
                int pk = rest.FindIndex(x => x.Is("primary"));
                if (pk >= 0) rest.RemoveRange(pk, Math.Min(2, rest.Count - pk));
            }
            var ct = ColType.FromDecl(t);
            var sb = new StringBuilder(name);
            if (identity) sb.Append(" INTEGER PRIMARY KEY AUTOINCREMENT");
            else sb.Append(' ').Append(t);
            if (ct != null && ct.IsText) sb.Append(" COLLATE TSQL");
            string restSql = Join(rest);
            if (forAlter)
            {
                // SQLite cannot add a key column, nor a NOT NULL one without a default.
                int pk = rest.FindIndex(x => x.Is("primary"));
                if (pk >= 0) { rest.RemoveRange(pk, Math.Min(2, rest.Count - pk)); restSql = Join(rest); }
                bool notNull = rest.Where((x, k) => x.Is("not") && k + 1 < rest.Count && rest[k + 1].Is("null")).Any();
                // SQL Server refuses a NOT NULL column without a default on a table that holds
                // rows; here a default of '', the 1900-01-01 date or 0 is added, so existing rows
                // take it and the statement succeeds.
                if (notNull && !rest.Any(x => x.Is("default")))
                    restSql += " DEFAULT " + (ct == null || ct.IsText ? "''" : ct.Kind == SqlKind.DateTime ? "'1900-01-01 00:00:00.000'" : "0");
            }
            if (restSql.Length > 0) sb.Append(' ').Append(restSql);
            return sb.ToString();
        }

        // ---- system catalogs ----

        const string ColumnsView =
            "(SELECT 'db' AS table_catalog, 'dbo' AS table_schema, m.name COLLATE TSQL AS table_name, p.name COLLATE TSQL AS column_name, " +
            "p.cid + 1 AS ordinal_position, lower(p.type) AS data_type, CASE WHEN p.\"notnull\" THEN 'NO' ELSE 'YES' END AS is_nullable " +
            "FROM sqlite_master m, pragma_table_info(m.name) p WHERE m.type = 'table' AND m.name NOT LIKE 'sqlite%')";
        const string TablesView =
            "(SELECT name COLLATE TSQL AS name, rowid AS object_id, 'U' AS type FROM sqlite_master WHERE type = 'table' AND name NOT LIKE 'sqlite%')";
        const string ObjectsView =
            "(SELECT name COLLATE TSQL AS name, rowid AS id, CASE type WHEN 'table' THEN 'U' WHEN 'view' THEN 'V' WHEN 'trigger' THEN 'TR' ELSE 'K' END AS xtype, " +
            "CASE type WHEN 'table' THEN 'U' WHEN 'view' THEN 'V' WHEN 'trigger' THEN 'TR' ELSE 'K' END AS type FROM sqlite_master WHERE name NOT LIKE 'sqlite%')";
        const string CommentsView =
            "(SELECT m.rowid AS id, m.sql AS text FROM sqlite_master m WHERE m.type IN ('view', 'trigger'))";
        const string IndexesView =
            "(SELECT name COLLATE TSQL AS name FROM sqlite_master WHERE type = 'index')";

        /// <summary>
        /// The catalog views give only the columns written in the constants above: the catalog is
        /// always 'db', the schema always 'dbo', ids are SQLite rowids, and SQLite objects other
        /// than tables, views and triggers, such as indexes, show as type 'K'.
        /// </summary>
        static List<Tok> Catalogs(List<Tok> toks)
        {
            var r = new List<Tok>();
            for (int i = 0; i < toks.Count; i++)
            {
                string view = null;
                int used = 1;
                if (i + 2 < toks.Count && toks[i + 1].Text == ".")
                {
                    string a = toks[i].Text.ToLowerInvariant(), b = toks[i + 2].Text.ToLowerInvariant();
                    if (a == "information_schema" && b == "columns") view = ColumnsView;
                    else if (a == "sys" && b == "tables") view = TablesView;
                    else if (a == "sys" && b == "objects") view = ObjectsView;
                    if (view != null) used = 3;
                }
                if (view == null && toks[i].Kind == TokKind.Word && i > 0 && (toks[i - 1].Is("from") || toks[i - 1].Is("join")))
                {
                    string a = toks[i].Text.ToLowerInvariant();
                    if (a == "sysobjects") view = ObjectsView;
                    else if (a == "syscomments") view = CommentsView;
                    else if (a == "sysindexes") view = IndexesView;
                }
                if (view == null) { r.Add(toks[i]); continue; }
                r.Add(new Tok(TokKind.Raw, view));
                bool aliased = i + used < toks.Count && (toks[i + used].IsName || toks[i + used].Is("as"));
                if (!aliased) r.Add(new Tok(TokKind.Raw, "AS \"" + toks[i + used - 1].Text + "\""));
                i += used - 1;
            }
            return r;
        }

        // ---- functions: ISNULL, CONVERT, CAST ----

        static List<Tok> Functions(List<Tok> toks)
        {
            var r = new List<Tok>(toks);
            for (int i = 0; i < r.Count - 1; i++)
            {
                if (r[i].Kind != TokKind.Word || r[i + 1].Text != "(") continue;
                if (r[i].Is("isnull")) r[i] = new Tok(TokKind.Word, "ifnull");
                else if (r[i].Is("convert"))
                {
                    int close = Match(r, i + 1);
                    int comma = NextTop(r, i + 2, close, ",");
                    if (comma < 0) continue;
                    string type = Join(r.GetRange(i + 2, comma - (i + 2))).Replace(" ", "");
                    r[i] = new Tok(TokKind.Word, "tsql_convert");
                    r.RemoveRange(i + 2, comma - (i + 2));
                    r.Insert(i + 2, new Tok(TokKind.String, type));
                }
                else if (r[i].Is("cast"))
                {
                    int close = Match(r, i + 1);
                    int asAt = -1;
                    for (int k = i + 2, d = 0; k < close; k++)
                    {
                        if (r[k].Text == "(") d++;
                        else if (r[k].Text == ")") d--;
                        else if (d == 0 && r[k].Is("as")) asAt = k;
                    }
                    if (asAt < 0) continue;
                    string type = Join(r.GetRange(asAt + 1, close - asAt - 1)).Replace(" ", "");
                    var expr = r.GetRange(i + 2, asAt - (i + 2));
                    var repl = new List<Tok> { new Tok(TokKind.Word, "tsql_convert"), new Tok(TokKind.Op, "("), new Tok(TokKind.String, type), new Tok(TokKind.Op, ",") };
                    repl.AddRange(expr);
                    repl.Add(new Tok(TokKind.Op, ")"));
                    r.RemoveRange(i, close - i + 1);
                    r.InsertRange(i, repl);
                }
            }
            return r;
        }

        // ---- '+' between strings becomes '||' ----

        static readonly HashSet<string> StringFunctions = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "replace", "rtrim", "ltrim", "trim", "substring", "substr", "upper", "lower", "left", "right", "char", "nchar", "space",
            "str", "stuff", "replicate", "reverse",
        };

        static readonly HashSet<string> PassThroughFunctions = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "ifnull", "coalesce", "nullif", "max", "min",
        };

        /// <summary>
        /// A '+' becomes '||' only when an operand is seen as text by these checks; otherwise
        /// SQLite adds numerically, converting text to numbers, where SQL Server would concatenate
        /// two strings.
        /// </summary>
        static void Concatenation(List<Tok> t, Schema schema, ISet<string> stringParams)
        {
            for (int i = 1; i < t.Count - 1; i++)
            {
                if (t[i].Kind != TokKind.Op || t[i].Text != "+") continue;
                if (LeftIsString(t, i - 1, schema, stringParams) || RightIsString(t, i + 1, schema, stringParams))
                    t[i] = new Tok(TokKind.Op, "||");
            }
        }

        static bool LeftIsString(List<Tok> t, int j, Schema schema, ISet<string> sp)
        {
            var x = t[j];
            if (x.Text == ")" && x.Kind == TokKind.Op)
            {
                int open = MatchBack(t, j);
                if (open > 0 && t[open - 1].Kind == TokKind.Word && !TSql.Keywords.Contains(t[open - 1].Text)) return CallIsString(t, open - 1, schema, sp);
                return open >= 0 && RangeIsString(t, open + 1, j, schema, sp);
            }
            return PrimaryIsString(t, j, schema, sp);
        }

        static bool RightIsString(List<Tok> t, int j, Schema schema, ISet<string> sp)
        {
            var x = t[j];
            if (x.Kind == TokKind.Word && j + 1 < t.Count && t[j + 1].Text == "(") return CallIsString(t, j, schema, sp);
            if (x.Text == "(" && x.Kind == TokKind.Op) return RangeIsString(t, j + 1, Match(t, j), schema, sp);
            while (j + 2 < t.Count && t[j + 1].Text == "." && t[j + 2].Kind != TokKind.Op) j += 2;
            return PrimaryIsString(t, j, schema, sp);
        }

        static bool PrimaryIsString(List<Tok> t, int j, Schema schema, ISet<string> sp)
        {
            var x = t[j];
            if (x.Kind == TokKind.String) return true;
            if (x.Kind == TokKind.Param) return sp != null && sp.Contains(x.Text);
            if (x.IsName) return schema.IsTextColumn(x.Text);
            return false;
        }

        static bool CallIsString(List<Tok> t, int name, Schema schema, ISet<string> sp)
        {
            string f = t[name].Text;
            int close = Match(t, name + 1);
            if (StringFunctions.Contains(f)) return true;
            if (f.Equals("tsql_convert", StringComparison.OrdinalIgnoreCase))
            {
                var ct = ColType.FromDecl(t[name + 2].Text);
                return ct != null && ct.IsText;
            }
            if (PassThroughFunctions.Contains(f)) return RangeIsString(t, name + 2, close, schema, sp);
            return false;
        }

        static bool RangeIsString(List<Tok> t, int from, int to, Schema schema, ISet<string> sp)
        {
            for (int k = from; k < to; k++)
            {
                var x = t[k];
                if (x.Kind == TokKind.Word && k + 1 < to && t[k + 1].Text == "(")
                {
                    if (!Keywords.Contains(x.Text) && CallIsString(t, k, schema, sp)) return true;
                    k = Match(t, k + 1);
                    continue;
                }
                if (x.Text == "(" && x.Kind == TokKind.Op)
                {
                    int c = Match(t, k);
                    if (!(k + 1 < t.Count && t[k + 1].Is("select")) && RangeIsString(t, k + 1, c, schema, sp)) return true;
                    k = c;
                    continue;
                }
                if (x.IsName && k + 1 < to && t[k + 1].Text == ".") continue;
                if (PrimaryIsString(t, k, schema, sp)) return true;
            }
            return false;
        }

        // ---- date literals compared with, or stored into, datetime columns ----

        static readonly HashSet<string> Comparisons = new HashSet<string> { "=", "<", ">", "<=", ">=", "<>", "!=", "!<", "!>" };

        static void DateLiterals(List<Tok> t, Schema schema)
        {
            for (int i = 0; i < t.Count; i++)
            {
                if (t[i].Kind != TokKind.String) continue;
                bool date = false;
                if (i >= 2 && t[i - 1].Kind == TokKind.Op && Comparisons.Contains(t[i - 1].Text) && t[i - 2].IsName) date = schema.IsDateColumn(t[i - 2].Text);
                if (!date && i + 2 < t.Count && t[i + 1].Kind == TokKind.Op && Comparisons.Contains(t[i + 1].Text) && t[i + 2].IsName)
                {
                    int j = i + 2;
                    while (j + 2 < t.Count && t[j + 1].Text == ".") j += 2;
                    date = schema.IsDateColumn(t[j].Text);
                }
                if (!date && i >= 2 && t[i - 1].Is("between") && t[i - 2].IsName) date = schema.IsDateColumn(t[i - 2].Text);
                if (!date && i >= 4 && t[i - 1].Is("and") && t[i - 3].Is("between") && t[i - 4].IsName) date = schema.IsDateColumn(t[i - 4].Text);
                if (date) NormaliseDate(t, i);
            }

            // insert into T (c1, ...) values (v1, ...)
            if (t.Count > 3 && t[0].Is("insert"))
            {
                int at = t[1].Is("into") ? 2 : 1;
                string table = t[at].Text;
                while (at + 2 < t.Count && t[at + 1].Text == ".") { at += 2; table = t[at].Text; }
                List<string> cols;
                int v;
                if (t[at + 1].Text == "(")
                {
                    int c = Match(t, at + 1);
                    cols = SplitTop(t, at + 2, c).Select(x => x.Count > 0 ? x[x.Count - 1].Text : "").ToList();
                    v = c + 1;
                }
                else
                {
                    cols = schema.Columns(table).Select(x => x.Name).ToList();
                    v = at + 1;
                }
                if (v + 1 < t.Count && t[v].Is("values") && t[v + 1].Text == "(")
                {
                    int c = Match(t, v + 1);
                    int k = 0, start = v + 2;
                    for (int p = v + 2, d = 0; p <= c; p++)
                    {
                        if (t[p].Text == "(") d++;
                        else if (t[p].Text == ")" && p < c) d--;
                        if ((d == 0 && t[p].Text == "," ) || p == c)
                        {
                            if (p - start == 1 && t[start].Kind == TokKind.String && k < cols.Count && schema.IsDateColumn(table, cols[k])) NormaliseDate(t, start);
                            k++;
                            start = p + 1;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A string none of the Dates formats accepts is left as it is and compared or stored as
        /// text, where SQL Server would convert it by its date settings or raise a conversion
        /// error.
        /// </summary>
        static void NormaliseDate(List<Tok> t, int i)
        {
            if (Dates.TryParse(t[i].Text, out var d)) t[i] = new Tok(TokKind.String, Dates.Store(d));
        }

        // ---- select lists: alias = expr, names as SQL Server gives them ----

        static List<Tok> SelectLists(List<Tok> t)
        {
            var r = new List<Tok>();
            int i = 0;
            while (i < t.Count)
            {
                if (!t[i].Is("select")) { r.Add(t[i++]); continue; }
                r.Add(t[i++]);
                if (i < t.Count && (t[i].Is("distinct") || t[i].Is("all"))) r.Add(t[i++]);
                int end = i;
                for (int d = 0; end < t.Count; end++)
                {
                    if (t[end].Text == "(" && t[end].Kind == TokKind.Op) d++;
                    else if (t[end].Text == ")" && t[end].Kind == TokKind.Op) { if (d == 0) break; d--; }
                    else if (d == 0 && t[end].Kind == TokKind.Word && ListEnd.Contains(t[end].Text)) break;
                }
                var items = SplitTop(t, i, end);
                for (int k = 0; k < items.Count; k++)
                {
                    if (k > 0) r.Add(new Tok(TokKind.Op, ","));
                    r.AddRange(SelectItem(SelectLists(items[k])));
                }
                i = end;
            }
            return r;
        }

        static List<Tok> SelectItem(List<Tok> it)
        {
            int n = it.Count;
            if (n == 0) return it;
            if (it[n - 1].Text == "*") return it;
            if (n >= 3 && it[0].IsName && it[1].Text == "=" && it[1].Kind == TokKind.Op)
            {
                var r = it.Skip(2).ToList();
                r.Add(new Tok(TokKind.Word, "AS"));
                r.Add(new Tok(TokKind.Quoted, it[0].Text));
                return r;
            }
            var last = it[n - 1];
            if (n >= 2 && last.IsName)
            {
                var prev = it[n - 2];
                if (prev.Is("as")) return it;
                bool aliasFollows = (prev.Kind == TokKind.Op && prev.Text == ")") || prev.Kind == TokKind.String || prev.Kind == TokKind.Number
                    || prev.Kind == TokKind.Quoted || prev.Kind == TokKind.Param || (prev.Kind == TokKind.Word && (!Keywords.Contains(prev.Text) || prev.Is("end") || prev.Is("null")));
                if (aliasFollows) return it;
            }
            bool plainColumn = last.IsName;
            for (int k = n - 2; k >= 0 && plainColumn; k -= 2)
                plainColumn = it[k].Text == "." && k >= 1 && it[k - 1].IsName;
            var res = new List<Tok>(it) { new Tok(TokKind.Word, "AS") };
            // An unnamed expression column is called __noname__ here; SQL Server returns an empty
            // column name for it.
            res.Add(new Tok(TokKind.Quoted, plainColumn ? last.Text : NoName));
            return res;
        }

        // ---- helpers ----

        public static int Match(List<Tok> t, int open)
        {
            for (int k = open, d = 0; k < t.Count; k++)
            {
                if (t[k].Kind != TokKind.Op) continue;
                if (t[k].Text == "(") d++;
                else if (t[k].Text == ")" && --d == 0) return k;
            }
            return t.Count;
        }

        static int MatchBack(List<Tok> t, int close)
        {
            for (int k = close, d = 0; k >= 0; k--)
            {
                if (t[k].Kind != TokKind.Op) continue;
                if (t[k].Text == ")") d++;
                else if (t[k].Text == "(" && --d == 0) return k;
            }
            return -1;
        }

        static int NextTop(List<Tok> t, int from, int to, string text)
        {
            for (int k = from, d = 0; k < to; k++)
            {
                if (t[k].Kind != TokKind.Op) continue;
                if (t[k].Text == "(") d++;
                else if (t[k].Text == ")") d--;
                else if (d == 0 && t[k].Text == text) return k;
            }
            return -1;
        }

        static List<List<Tok>> SplitTop(List<Tok> t, int from, int to)
        {
            var r = new List<List<Tok>>();
            var cur = new List<Tok>();
            for (int k = from, d = 0; k < to && k < t.Count; k++)
            {
                if (t[k].Kind == TokKind.Op)
                {
                    if (t[k].Text == "(") d++;
                    else if (t[k].Text == ")") d--;
                    else if (d == 0 && t[k].Text == ",") { r.Add(cur); cur = new List<Tok>(); continue; }
                }
                cur.Add(t[k]);
            }
            if (cur.Count > 0 || r.Count > 0) r.Add(cur);
            return r;
        }
    }

    // Date text forms the project writes into SQL, and the one sortable form dates are stored in.
    static class Dates
    {
        public const string StoreFormat = "yyyy-MM-dd HH:mm:ss.fff";
        static readonly string[] Formats = BuildFormats();

        static string[] BuildFormats()
        {
            // The forms are read with the invariant culture whatever SET DATEFORMAT or LANGUAGE
            // says, so "3/4/2020" is always 4 March, by "M/d/yyyy".
            var dates = new[] { "d/MMM/yyyy", "d-MMM-yyyy", "d MMM yyyy", "d.MMM.yyyy", "M/d/yyyy", "yyyy-M-d", "yyyy/M/d", "yyyy.M.d", "yyyyMMdd", "MMM d yyyy" };
            var times = new[] { "", " H:mm", " H:mm:ss", " H:mm:ss.FFFFFFF", " h:mm tt", " h:mm:ss tt", " h:mmtt", " h:mm:ss.FFFFFFF tt" };
            var list = new List<string>();
            foreach (var d in dates)
                foreach (var t in times) list.Add(d + t);
            list.Add("yyyy-MM-ddTHH:mm:ss");
            list.Add("yyyy-MM-ddTHH:mm:ss.FFFFFFF");
            return list.ToArray();
        }

        public static bool TryParse(string s, out DateTime d)
        {
            s = s.Trim();
            while (s.Contains("  ")) s = s.Replace("  ", " ");
            return DateTime.TryParseExact(s, Formats, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out d);
        }

        /// <summary>
        /// Milliseconds are kept and finer digits dropped; SQL Server's datetime type rounds to
        /// steps of 1/300 second, so .002 reads back there as .003.
        /// </summary>
        public static string Store(DateTime d) => d.ToString(StoreFormat, CultureInfo.InvariantCulture);

        public static DateTime Parse(string stored) => DateTime.ParseExact(stored, StoreFormat, CultureInfo.InvariantCulture);

        public static bool IsStored(string s)
        {
            return s.Length == 23 && s[4] == '-' && s[7] == '-' && s[10] == ' ' && s[13] == ':' && s[16] == ':' && s[19] == '.'
                && char.IsDigit(s[0]) && char.IsDigit(s[22]);
        }
    }
}
