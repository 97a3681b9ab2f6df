// Stand-in for the Microsoft Jet 4.0 / Access OLE DB provider (System.Data.OleDb), which exists only
// on Windows. This file is the engine behind OleDbConnection: it opens the .mdb path as an SQLite file
// through Mono.Data.Sqlite, creates that file from the schema that ships with the program (office.sql)
// when it is empty, runs the translated statements with their parameters bound by position, carries out
// Jet DDL (CREATE TABLE, CREATE INDEX, ALTER TABLE ADD / ALTER COLUMN / DROP), keeps @@IDENTITY, and
// hands rows back as the .NET types of the Access column types.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>The rows of a query, read in full.</summary>
    internal sealed class JetRows
    {
        public string[] Names;
        public JetType[] Types;
        public Type[] NetTypes;
        public List<object[]> Rows = new List<object[]>();
    }

    internal sealed class JetDatabase : IJetSchema, IDisposable
    {
        public const string SchemaFileName = "office.sql";

        SqliteConnection conn;
        readonly string path;
        long schemaVersion = -1;
        readonly Dictionary<string, JetTableInfo> tables = new Dictionary<string, JetTableInfo>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, JetPlan> plans = new Dictionary<string, JetPlan>(StringComparer.Ordinal);
        long lastIdentity;

        JetDatabase(string path) { this.path = path; }

        public string Path { get { return path; } }

        // ------------------------------------------------------------------ opening
        public static JetDatabase Open(string dataSource)
        {
            JetFunctions.Register();
            string file = ResolvePath(dataSource);
            if (!File.Exists(file)) throw JetErrors.Error("Could not find file '" + dataSource + "'.");
            bool empty = new FileInfo(file).Length == 0;
            JetDatabase db = new JetDatabase(file);
            db.conn = new SqliteConnection("Data Source=" + file + ";Version=3;");
            try
            {
                db.conn.Open();
                db.Pragma("PRAGMA busy_timeout=10000");
                db.Pragma("PRAGMA schema_version");
                if (empty) db.CreateFromSchema(dataSource);
            }
            catch (OleDbException)
            {
                db.Dispose();
                throw;
            }
            catch (Exception ex)
            {
                db.Dispose();
                throw new OleDbException("Unrecognized database format '" + dataSource + "'.", ex);
            }
            return db;
        }

        public void Dispose()
        {
            if (conn != null)
            {
                try { conn.Close(); } catch { }
                conn.Dispose();
                conn = null;
            }
        }

        /// <summary>The program writes Windows paths (folder\office.mdb). Backslashes become slashes and
        /// each part of the path is matched without regard to case, as on Windows.</summary>
        public static string ResolvePath(string p)
        {
            p = p.Trim().Trim('"').Replace('\\', '/');
            if (File.Exists(p) || Directory.Exists(p)) return p;
            bool rooted = p.StartsWith("/", StringComparison.Ordinal);
            string[] parts = p.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            string cur = rooted ? "/" : Directory.GetCurrentDirectory();
            foreach (string part in parts)
            {
                string next = System.IO.Path.Combine(cur, part);
                if (!File.Exists(next) && !Directory.Exists(next) && Directory.Exists(cur))
                {
                    foreach (string e in Directory.GetFileSystemEntries(cur))
                        if (string.Equals(System.IO.Path.GetFileName(e), part, StringComparison.OrdinalIgnoreCase)) { next = e; break; }
                }
                cur = next;
            }
            return File.Exists(cur) ? cur : p;
        }

        /// <summary>The schema file ships next to the program; a database folder may also hold its own.</summary>
        static string FindSchemaFile(string mdbPath)
        {
            List<string> dirs = new List<string>();
            dirs.Add(AppDomain.CurrentDomain.BaseDirectory);
            string dir = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(mdbPath));
            if (dir != null)
            {
                dirs.Add(dir);
                string parent = System.IO.Path.GetDirectoryName(dir);
                if (parent != null) dirs.Add(parent);
            }
            foreach (string d in dirs)
            {
                string f = System.IO.Path.Combine(d, SchemaFileName);
                if (File.Exists(f)) return f;
            }
            return null;
        }

        /// <summary>An empty .mdb file is created from the schema file: its Jet DDL and INSERT statements run
        /// through this same engine, in one transaction.</summary>
        void CreateFromSchema(string dataSource)
        {
            string schemaFile = FindSchemaFile(path);
            if (schemaFile == null) throw JetErrors.Error("Unrecognized database format '" + dataSource + "'.");
            List<string> statements = SplitScript(File.ReadAllText(schemaFile, Encoding.UTF8));
            Pragma("BEGIN");
            try
            {
                foreach (string s in statements) Execute(s, new List<OleDbParameter>(), false);
                Pragma("COMMIT");
            }
            catch
            {
                try { Pragma("ROLLBACK"); } catch { }
                throw;
            }
        }

        /// <summary>Splits a script into statements at semicolons outside quotes; lines starting with --
        /// are comments.</summary>
        public static List<string> SplitScript(string text)
        {
            List<string> result = new List<string>();
            StringBuilder cur = new StringBuilder();
            char quote = '\0';
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (quote != '\0')
                {
                    cur.Append(c);
                    if (c == quote) quote = '\0';
                    continue;
                }
                if (c == '-' && i + 1 < text.Length && text[i + 1] == '-')
                {
                    while (i < text.Length && text[i] != '\n') i++;
                    cur.Append('\n');
                    continue;
                }
                if (c == '\'' || c == '"' || c == '`') quote = c;
                else if (c == '[') quote = ']';
                if (c == ';')
                {
                    if (cur.ToString().Trim().Length > 0) result.Add(cur.ToString().Trim());
                    cur.Length = 0;
                    continue;
                }
                cur.Append(c);
            }
            if (cur.ToString().Trim().Length > 0) result.Add(cur.ToString().Trim());
            return result;
        }

        // ------------------------------------------------------------------ schema
        internal void Run(string sql) { Pragma(sql); }

        void Pragma(string sql)
        {
            using (SqliteCommand c = new SqliteCommand(sql, conn)) c.ExecuteNonQuery();
        }

        object Scalar(string sql)
        {
            using (SqliteCommand c = new SqliteCommand(sql, conn)) return c.ExecuteScalar();
        }

        void Refresh()
        {
            long v = Convert.ToInt64(Scalar("PRAGMA schema_version"), CultureInfo.InvariantCulture);
            if (v == schemaVersion) return;
            tables.Clear();
            plans.Clear();
            List<string> names = new List<string>();
            using (SqliteCommand c = new SqliteCommand("SELECT name FROM sqlite_master WHERE type='table' AND name NOT LIKE 'sqlite_%'", conn))
            using (SqliteDataReader r = c.ExecuteReader())
                while (r.Read()) names.Add(Convert.ToString(r.GetValue(0), CultureInfo.InvariantCulture));
            foreach (string n in names)
            {
                JetTableInfo t = new JetTableInfo { Name = n };
                using (SqliteCommand c = new SqliteCommand("PRAGMA table_info(" + JetSqlWriter.Q(n) + ")", conn))
                using (SqliteDataReader r = c.ExecuteReader())
                    while (r.Read())
                    {
                        JetColumn col = new JetColumn();
                        col.Name = Convert.ToString(r.GetValue(1), CultureInfo.InvariantCulture);
                        col.Declared = Convert.ToString(r.GetValue(2), CultureInfo.InvariantCulture);
                        int size;
                        col.Type = JetValue.FromDeclared(col.Declared, out size);
                        col.Size = size;
                        col.NotNull = Convert.ToInt64(r.GetValue(3), CultureInfo.InvariantCulture) != 0;
                        col.PrimaryKey = Convert.ToInt64(r.GetValue(5), CultureInfo.InvariantCulture) != 0;
                        if (col.Type == JetType.Counter && !col.PrimaryKey) col.Type = JetType.Long;
                        t.Columns.Add(col);
                    }
                tables[n] = t;
            }
            schemaVersion = v;
        }

        public JetTableInfo Table(string name)
        {
            JetTableInfo t;
            return tables.TryGetValue(name, out t) ? t : null;
        }

        public IEnumerable<JetTableInfo> Tables()
        {
            Refresh();
            List<JetTableInfo> l = new List<JetTableInfo>(tables.Values);
            l.Sort(delegate (JetTableInfo a, JetTableInfo b) { return string.Compare(a.Name, b.Name, StringComparison.OrdinalIgnoreCase); });
            return l;
        }

        JetPlan Plan(string sql)
        {
            JetPlan p;
            if (plans.TryGetValue(sql, out p)) return p;
            p = JetSqlWriter.Translate(sql, this);
            if (plans.Count > 2000) plans.Clear();
            plans[sql] = p;
            return p;
        }

        // ------------------------------------------------------------------ statements
        /// <summary>Runs one Jet statement. A query returns its rows; any other statement returns null and
        /// sets <paramref name="affected"/>.</summary>
        public JetRows Execute(string sql, IList<OleDbParameter> parameters, bool wantRows)
        {
            int affected;
            return Execute(sql, parameters, wantRows, out affected);
        }

        public JetRows Execute(string sql, IList<OleDbParameter> parameters, bool wantRows, out int affected)
        {
            affected = 0;
            if (conn == null) throw new InvalidOperationException("The connection is closed.");
            Refresh();
            JetPlan plan = Plan(sql);
            if (plan.IsDdl)
            {
                RunDdl(plan.Stmt);
                return null;
            }
            if (parameters.Count < plan.ParamCount) throw JetErrors.Error("No value given for one or more required parameters.");
            using (SqliteCommand cmd = new SqliteCommand(plan.Sql, conn))
            {
                for (int i = 0; i < plan.ParamCount; i++)
                {
                    OleDbParameter p = parameters[i];
                    cmd.Parameters.Add(new SqliteParameter("@jp" + i.ToString(CultureInfo.InvariantCulture), JetValue.Bind(p.Value, p.DbType, p.DbTypeSet)));
                }
                if (plan.UsesIdentity) cmd.Parameters.Add(new SqliteParameter(JetSqlWriter.IdentityParam, lastIdentity));
                JetFunctions.Reset();
                if (plan.IsQuery)
                {
                    JetRows rows = Query(cmd, plan);
                    string err = JetFunctions.TakeError();
                    if (err != null) throw JetErrors.Error(err);
                    return rows;
                }
                Pragma("SAVEPOINT jet_statement");
                try
                {
                    affected = cmd.ExecuteNonQuery();
                    string err = JetFunctions.TakeError();
                    if (err != null) throw JetErrors.Error(err);
                    if (plan.InsertTable != null && affected > 0 && HasCounter(plan.InsertTable))
                        lastIdentity = Convert.ToInt64(Scalar("SELECT last_insert_rowid()"), CultureInfo.InvariantCulture);
                    Pragma("RELEASE jet_statement");
                }
                catch (Exception ex)
                {
                    try { Pragma("ROLLBACK TO jet_statement"); Pragma("RELEASE jet_statement"); } catch { }
                    if (ex is OleDbException) throw;
                    throw Translate(ex);
                }
                return null;
            }
        }

        bool HasCounter(string table)
        {
            JetTableInfo t = Table(table);
            if (t == null) return false;
            foreach (JetColumn c in t.Columns) if (c.Type == JetType.Counter) return true;
            return false;
        }

        JetRows Query(SqliteCommand cmd, JetPlan plan)
        {
            JetRows rows = new JetRows();
            List<object[]> raw = new List<object[]>();
            try
            {
                using (SqliteDataReader r = cmd.ExecuteReader())
                {
                    int n = r.FieldCount;
                    rows.Names = new string[n];
                    rows.Types = new JetType[n];
                    for (int i = 0; i < n; i++)
                    {
                        rows.Names[i] = plan.ColumnNames != null && plan.ColumnNames.Count == n ? plan.ColumnNames[i] : r.GetName(i);
                        int size;
                        JetType t = JetValue.FromDeclared(r.GetDataTypeName(i), out size);
                        if (t == JetType.Unknown && plan.ColumnTypes != null && plan.ColumnTypes.Count == n) t = plan.ColumnTypes[i];
                        rows.Types[i] = t;
                    }
                    while (r.Read())
                    {
                        object[] v = new object[n];
                        for (int i = 0; i < n; i++) v[i] = r.GetValue(i);
                        raw.Add(v);
                    }
                }
            }
            catch (SqliteException ex) { throw Translate(ex); }

            int cols = rows.Names.Length;
            rows.NetTypes = new Type[cols];
            for (int i = 0; i < cols; i++)
            {
                JetType t = rows.Types[i] == JetType.Unknown ? Infer(raw, i) : rows.Types[i];
                // a stored value that does not fit the column's type (text kept in a number field, a
                // total beyond Long) widens the column instead of breaking a DataTable
                for (int pass = 0; pass < 3; pass++)
                {
                    Type nt = JetValue.NetType(t);
                    bool fits = true;
                    bool numeric = true;
                    foreach (object[] v in raw)
                    {
                        object o = JetValue.ToNet(v[i], t);
                        if (o is DBNull || o.GetType() == nt) continue;
                        fits = false;
                        double x;
                        if (!JetValue.TryToDouble(v[i], out x) || v[i] is string) numeric = false;
                    }
                    if (fits) break;
                    t = numeric && JetValue.IsNumeric(t) && t != JetType.Double ? JetType.Double : JetType.Text;
                }
                rows.Types[i] = t;
                rows.NetTypes[i] = JetValue.NetType(t);
            }
            foreach (object[] v in raw)
            {
                object[] o = new object[cols];
                for (int i = 0; i < cols; i++)
                {
                    o[i] = JetValue.ToNet(v[i], rows.Types[i]);
                    if (!(o[i] is DBNull) && o[i].GetType() != rows.NetTypes[i]) o[i] = JetValue.CStr(o[i]);
                }
                rows.Rows.Add(o);
            }
            return rows;
        }

        /// <summary>The type of an expression column whose type the translation could not tell: taken from
        /// the values themselves.</summary>
        static JetType Infer(List<object[]> raw, int i)
        {
            bool any = false, allLong = true, allNum = true, allText = true, allBin = true;
            foreach (object[] v in raw)
            {
                object o = v[i];
                if (o == null || o is DBNull) continue;
                any = true;
                if (!(o is long) || (long)o < int.MinValue || (long)o > int.MaxValue) allLong = false;
                if (!(o is long || o is double)) allNum = false;
                if (!(o is string)) allText = false;
                if (!(o is byte[])) allBin = false;
            }
            if (!any) return JetType.Text;
            if (allLong) return JetType.Long;
            if (allNum) return JetType.Double;
            if (allBin) return JetType.Binary;
            return JetType.Text;
        }

        static OleDbException Translate(Exception ex)
        {
            string m = ex.Message;
            int nl = m.IndexOf('\n');
            string detail = nl >= 0 ? m.Substring(nl + 1).Trim() : m;
            if (detail.StartsWith("no such table: ", StringComparison.Ordinal))
                return new OleDbException("The Microsoft Jet database engine cannot find the input table or query '" + detail.Substring(15) + "'.  Make sure it exists and that its name is spelled correctly.", ex);
            if (detail.StartsWith("no such column: ", StringComparison.Ordinal))
                return new OleDbException("No value given for one or more required parameters. (" + detail + ")", ex);
            if (detail.StartsWith("duplicate column name: ", StringComparison.Ordinal))
                return new OleDbException("Field '" + detail.Substring(23) + "' already exists in table.", ex);
            if (detail.StartsWith("table ", StringComparison.Ordinal) && detail.EndsWith(" already exists", StringComparison.Ordinal))
                return new OleDbException("Table '" + detail.Substring(6, detail.Length - 21).Trim('"', '[', ']') + "' already exists.", ex);
            if (detail.StartsWith("UNIQUE constraint failed", StringComparison.Ordinal))
                return new OleDbException("The changes you requested to the table were not successful because they would create duplicate values in the index, primary key, or relationship.", ex);
            if (detail.StartsWith("NOT NULL constraint failed: ", StringComparison.Ordinal))
                return new OleDbException("The field '" + detail.Substring(28) + "' cannot contain a Null value because the Required property for this field is set to True.", ex);
            return new OleDbException(detail, ex);
        }

        // ------------------------------------------------------------------ DDL
        static string ColumnSql(JetColumn c, bool counterKey)
        {
            if (c.Type == JetType.Counter && counterKey) return JetSqlWriter.Q(c.Name) + " INTEGER PRIMARY KEY AUTOINCREMENT";
            StringBuilder sb = new StringBuilder(JetSqlWriter.Q(c.Name)).Append(' ').Append(c.Declared);
            if (JetValue.IsText(c.Type)) sb.Append(" COLLATE NOCASE");
            if (c.NotNull) sb.Append(" NOT NULL");
            return sb.ToString();
        }

        static JetColumn FromDef(JColDef d)
        {
            JetType t = JetValue.FromDdlWord(d.TypeWord);
            JetColumn c = new JetColumn { Name = d.Name, Type = t, Size = d.Size, NotNull = d.NotNull, PrimaryKey = d.PrimaryKey };
            if (t == JetType.Text && d.Size < 0 && string.Equals(d.TypeWord, "TEXT", StringComparison.OrdinalIgnoreCase)) c.Size = 255;
            c.Declared = JetValue.DeclaredType(t, c.Size, d.Scale);
            return c;
        }

        void RunDdl(JStmt st)
        {
            Pragma("SAVEPOINT jet_ddl");
            try
            {
                DoDdl(st);
                Pragma("RELEASE jet_ddl");
            }
            catch (Exception ex)
            {
                try { Pragma("ROLLBACK TO jet_ddl"); Pragma("RELEASE jet_ddl"); } catch { }
                if (ex is OleDbException) throw;
                throw Translate(ex);
            }
            schemaVersion = -1;
        }

        void DoDdl(JStmt st)
        {
            JCreateTable ct = st as JCreateTable;
            if (ct != null)
            {
                List<JetColumn> cols = new List<JetColumn>();
                foreach (JColDef d in ct.Cols) cols.Add(FromDef(d));
                List<string> pk = ct.PrimaryKey ?? new List<string>();
                foreach (JetColumn c in cols) if (c.PrimaryKey && !pk.Contains(c.Name)) pk.Add(c.Name);
                JetColumn counter = null;
                foreach (JetColumn c in cols)
                    if (c.Type == JetType.Counter)
                    {
                        if (counter != null) throw JetErrors.Error("Resultant table not allowed to have more than one AutoNumber field.");
                        counter = c;
                    }
                bool counterKey = counter != null && (pk.Count == 0 || (pk.Count == 1 && string.Equals(pk[0], counter.Name, StringComparison.OrdinalIgnoreCase)));
                if (counter != null && !counterKey) throw JetErrors.Error("An AutoNumber field that is not the primary key is not supported here.");
                StringBuilder sb = new StringBuilder("CREATE TABLE ").Append(JetSqlWriter.Q(ct.Name)).Append(" (");
                for (int i = 0; i < cols.Count; i++)
                {
                    if (i > 0) sb.Append(", ");
                    sb.Append(ColumnSql(cols[i], counterKey));
                }
                if (pk.Count > 0 && !counterKey)
                {
                    sb.Append(", PRIMARY KEY (");
                    for (int i = 0; i < pk.Count; i++) { if (i > 0) sb.Append(", "); sb.Append(JetSqlWriter.Q(pk[i])); }
                    sb.Append(")");
                }
                sb.Append(")");
                Pragma(sb.ToString());
                return;
            }
            JCreateIndex ci = st as JCreateIndex;
            if (ci != null)
            {
                RequireTable(ci.Table);
                StringBuilder sb = new StringBuilder("CREATE ").Append(ci.Unique ? "UNIQUE " : "").Append("INDEX ")
                    .Append(JetSqlWriter.Q(ci.Name)).Append(" ON ").Append(JetSqlWriter.Q(ci.Table)).Append(" (");
                for (int i = 0; i < ci.Cols.Count; i++) { if (i > 0) sb.Append(", "); sb.Append(JetSqlWriter.Q(ci.Cols[i])); }
                Pragma(sb.Append(")").ToString());
                return;
            }
            JAlterAdd aa = st as JAlterAdd;
            if (aa != null)
            {
                JetTableInfo t = RequireTable(aa.Table);
                foreach (JColDef d in aa.Cols)
                {
                    JetColumn c = FromDef(d);
                    if (c.Type == JetType.Counter) throw JetErrors.Error("Adding an AutoNumber field to an existing table is not supported here.");
                    if (t.Find(c.Name) != null) throw JetErrors.Error("Field '" + c.Name + "' already exists in table '" + t.Name + "'.");
                    c.NotNull = false;
                    Pragma("ALTER TABLE " + JetSqlWriter.Q(t.Name) + " ADD COLUMN " + ColumnSql(c, false));
                    t.Columns.Add(c);
                }
                return;
            }
            JAlterColumn ac = st as JAlterColumn;
            if (ac != null)
            {
                JetTableInfo t = RequireTable(ac.Table);
                JetColumn old = t.Find(ac.Col.Name);
                if (old == null) throw JetErrors.Error("Field '" + ac.Col.Name + "' does not exist in table '" + t.Name + "'.");
                JetColumn nc = FromDef(ac.Col);
                if (nc.Type == JetType.Counter || old.Type == JetType.Counter) throw JetErrors.Error("Cannot change an AutoNumber field here.");
                nc.Name = old.Name;
                Rebuild(t, old, nc);
                return;
            }
            JAlterDrop ad = st as JAlterDrop;
            if (ad != null)
            {
                JetTableInfo t = RequireTable(ad.Table);
                JetColumn c = t.Find(ad.Column);
                if (c == null) throw JetErrors.Error("Field '" + ad.Column + "' does not exist in table '" + t.Name + "'.");
                Pragma("ALTER TABLE " + JetSqlWriter.Q(t.Name) + " DROP COLUMN " + JetSqlWriter.Q(c.Name));
                return;
            }
            JDropTable dt = st as JDropTable;
            if (dt != null)
            {
                JetTableInfo t = RequireTable(dt.Name);
                Pragma("DROP TABLE " + JetSqlWriter.Q(t.Name));
                return;
            }
        }

        JetTableInfo RequireTable(string name)
        {
            Refresh();
            JetTableInfo t = Table(name);
            if (t == null) throw JetErrors.Error("Table '" + name + "' does not exist.");
            return t;
        }

        /// <summary>ALTER COLUMN: SQLite keeps the declared type in the table definition, so the table is
        /// made again with the new type and the rows, indexes and AutoNumber position are carried over.</summary>
        void Rebuild(JetTableInfo t, JetColumn old, JetColumn changed)
        {
            string tmp = t.Name + "__jet_rebuild";
            List<string> indexes = new List<string>();
            using (SqliteCommand c = new SqliteCommand("SELECT sql FROM sqlite_master WHERE type='index' AND tbl_name=@t AND sql IS NOT NULL", conn))
            {
                c.Parameters.Add(new SqliteParameter("@t", t.Name));
                using (SqliteDataReader r = c.ExecuteReader())
                    while (r.Read()) indexes.Add(Convert.ToString(r.GetValue(0), CultureInfo.InvariantCulture));
            }
            object seq = null;
            bool hasCounter = false;
            foreach (JetColumn col in t.Columns) if (col.Type == JetType.Counter) hasCounter = true;
            if (hasCounter)
                using (SqliteCommand c = new SqliteCommand("SELECT seq FROM sqlite_sequence WHERE name=@t", conn))
                {
                    c.Parameters.Add(new SqliteParameter("@t", t.Name));
                    seq = c.ExecuteScalar();
                }
            StringBuilder create = new StringBuilder("CREATE TABLE ").Append(JetSqlWriter.Q(tmp)).Append(" (");
            StringBuilder names = new StringBuilder();
            List<string> pk = new List<string>();
            for (int i = 0; i < t.Columns.Count; i++)
            {
                JetColumn col = t.Columns[i] == old ? changed : t.Columns[i];
                if (i > 0) { create.Append(", "); names.Append(", "); }
                create.Append(ColumnSql(col, true));
                names.Append(JetSqlWriter.Q(col.Name));
                if (t.Columns[i].PrimaryKey && t.Columns[i].Type != JetType.Counter) pk.Add(t.Columns[i].Name);
            }
            if (pk.Count > 0)
            {
                create.Append(", PRIMARY KEY (");
                for (int i = 0; i < pk.Count; i++) { if (i > 0) create.Append(", "); create.Append(JetSqlWriter.Q(pk[i])); }
                create.Append(")");
            }
            create.Append(")");
            Pragma(create.ToString());
            Pragma("INSERT INTO " + JetSqlWriter.Q(tmp) + " (" + names + ") SELECT " + names + " FROM " + JetSqlWriter.Q(t.Name));
            Pragma("DROP TABLE " + JetSqlWriter.Q(t.Name));
            Pragma("ALTER TABLE " + JetSqlWriter.Q(tmp) + " RENAME TO " + JetSqlWriter.Q(t.Name));
            foreach (string ix in indexes) Pragma(ix);
            if (seq != null && !(seq is DBNull))
                using (SqliteCommand c = new SqliteCommand("UPDATE sqlite_sequence SET seq=max(seq, @s) WHERE name=@t", conn))
                {
                    c.Parameters.Add(new SqliteParameter("@s", seq));
                    c.Parameters.Add(new SqliteParameter("@t", t.Name));
                    c.ExecuteNonQuery();
                }
        }

        // ------------------------------------------------------------------ schema rowsets
        /// <summary>The OLE DB COLUMNS rowset, as OleDbConnection.GetSchema("Columns") gives it for Jet.</summary>
        public DataTable ColumnsSchema()
        {
            DataTable dt = new DataTable("Columns");
            dt.Columns.Add("TABLE_CATALOG", typeof(string));
            dt.Columns.Add("TABLE_SCHEMA", typeof(string));
            dt.Columns.Add("TABLE_NAME", typeof(string));
            dt.Columns.Add("COLUMN_NAME", typeof(string));
            dt.Columns.Add("COLUMN_GUID", typeof(Guid));
            dt.Columns.Add("COLUMN_PROPID", typeof(long));
            dt.Columns.Add("ORDINAL_POSITION", typeof(long));
            dt.Columns.Add("COLUMN_HASDEFAULT", typeof(bool));
            dt.Columns.Add("COLUMN_DEFAULT", typeof(string));
            dt.Columns.Add("COLUMN_FLAGS", typeof(long));
            dt.Columns.Add("IS_NULLABLE", typeof(bool));
            dt.Columns.Add("DATA_TYPE", typeof(int));
            dt.Columns.Add("TYPE_GUID", typeof(Guid));
            dt.Columns.Add("CHARACTER_MAXIMUM_LENGTH", typeof(long));
            dt.Columns.Add("CHARACTER_OCTET_LENGTH", typeof(long));
            dt.Columns.Add("NUMERIC_PRECISION", typeof(int));
            dt.Columns.Add("NUMERIC_SCALE", typeof(short));
            dt.Columns.Add("DATETIME_PRECISION", typeof(long));
            dt.Columns.Add("DESCRIPTION", typeof(string));
            foreach (JetTableInfo t in Tables())
            {
                int ord = 1;
                foreach (JetColumn c in t.Columns)
                {
                    DataRow r = dt.NewRow();
                    r["TABLE_NAME"] = t.Name;
                    r["COLUMN_NAME"] = c.Name;
                    r["ORDINAL_POSITION"] = (long)ord++;
                    r["COLUMN_HASDEFAULT"] = false;
                    r["COLUMN_FLAGS"] = (long)(c.NotNull ? 0 : 0x20) | (JetValue.IsText(c.Type) ? 0x80 : 0x10);
                    r["IS_NULLABLE"] = !c.NotNull;
                    r["DATA_TYPE"] = JetValue.OleDbTypeCode(c.Type);
                    if (c.Type == JetType.Text) { r["CHARACTER_MAXIMUM_LENGTH"] = (long)(c.Size < 0 ? 255 : c.Size); r["CHARACTER_OCTET_LENGTH"] = (long)(c.Size < 0 ? 510 : 2 * c.Size); }
                    if (c.Type == JetType.Memo) { r["CHARACTER_MAXIMUM_LENGTH"] = 0L; r["CHARACTER_OCTET_LENGTH"] = 0L; }
                    if (c.Type == JetType.Long || c.Type == JetType.Counter) r["NUMERIC_PRECISION"] = 10;
                    if (c.Type == JetType.Integer) r["NUMERIC_PRECISION"] = 5;
                    if (c.Type == JetType.Double) r["NUMERIC_PRECISION"] = 15;
                    if (c.Type == JetType.Currency) r["NUMERIC_PRECISION"] = 19;
                    if (c.Type == JetType.DateTime) r["DATETIME_PRECISION"] = 0L;
                    dt.Rows.Add(r);
                }
            }
            return dt;
        }
    }
}
