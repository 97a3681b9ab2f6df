// Stand-in for the Microsoft Jet 4.0 / Access OLE DB provider (System.Data.OleDb), which exists only
// on Windows. These are the System.Data.OleDb classes the program uses (connection, command,
// parameters, data reader, data adapter, exception), with the ADO.NET shapes of the real ones. They hand
// the storage and the queries to SQLite through Mono.Data.Sqlite (JetEngine.cs), translating the Access
// SQL on the way (JetSqlParser.cs, JetSqlWriter.cs). The Jet database password is not checked.
// They compile into the program itself; the copies here take precedence over System.Data's (CS0436).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.Globalization;
using System.Runtime.InteropServices;

namespace System.Data.OleDb
{
    public sealed class OleDbException : DbException
    {
        internal OleDbException(string message, Exception inner) : base(message, inner)
        {
            HResult = unchecked((int)0x80004005);
        }

        public override int ErrorCode { get { return HResult; } }
    }

    public sealed class OleDbConnection : DbConnection, ICloneable
    {
        string connectionString = "";
        ConnectionState state = ConnectionState.Closed;
        JetDatabase engine;

        public OleDbConnection() { }
        public OleDbConnection(string connectionString) { this.connectionString = connectionString ?? ""; }

        public override string ConnectionString
        {
            get { return connectionString; }
            set
            {
                if (state != ConnectionState.Closed) throw new InvalidOperationException("Not allowed to change the 'ConnectionString' property. The connection's current state is open.");
                connectionString = value ?? "";
            }
        }

        public override string Database { get { return ""; } }
        public override string DataSource { get { string v; return Settings().TryGetValue("data source", out v) ? v : ""; } }
        public string Provider { get { string v; return Settings().TryGetValue("provider", out v) ? v : ""; } }
        public override string ServerVersion { get { return "04.00.0000"; } }
        public override ConnectionState State { get { return state; } }

        Dictionary<string, string> Settings()
        {
            Dictionary<string, string> d = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string part in connectionString.Split(';'))
            {
                int eq = part.IndexOf('=');
                if (eq <= 0) continue;
                string key = part.Substring(0, eq).Trim();
                string value = part.Substring(eq + 1).Trim();
                if (value.Length >= 2 && (value[0] == '\'' || value[0] == '"') && value[value.Length - 1] == value[0]) value = value.Substring(1, value.Length - 2);
                d[key] = value;
            }
            // Extended Properties='Excel 8.0;HDR=YES' holds a semicolon inside its quotes
            int ep = connectionString.IndexOf("Extended Properties", StringComparison.OrdinalIgnoreCase);
            if (ep >= 0)
            {
                int eq = connectionString.IndexOf('=', ep);
                if (eq > 0) d["extended properties"] = connectionString.Substring(eq + 1).Trim().Trim('\'', '"', ';');
            }
            return d;
        }

        public override void Open()
        {
            if (state == ConnectionState.Open) throw new InvalidOperationException("The connection was not closed. The connection's current state is open.");
            Dictionary<string, string> s = Settings();
            string provider, source, ext;
            if (!s.TryGetValue("provider", out provider) || provider.Trim().Length == 0)
                throw new ArgumentException("An OLE DB Provider was not specified in the ConnectionString.  An example would be, 'Provider=SQLOLEDB;'.");
            if (provider.IndexOf("Jet.OLEDB", StringComparison.OrdinalIgnoreCase) < 0 && provider.IndexOf("ACE.OLEDB", StringComparison.OrdinalIgnoreCase) < 0)
                throw new InvalidOperationException("The '" + provider + "' provider is not registered on the local machine.");
            if (s.TryGetValue("extended properties", out ext) && ext.Length > 0)
                throw new OleDbException("Could not find installable ISAM.", null);   // Excel and other ISAMs are not here
            if (!s.TryGetValue("data source", out source) || source.Length == 0)
                throw new OleDbException("Could not find file ''.", null);
            engine = JetDatabase.Open(source);
            state = ConnectionState.Open;
            OnStateChange(new StateChangeEventArgs(ConnectionState.Closed, ConnectionState.Open));
        }

        public override void Close()
        {
            if (state == ConnectionState.Closed) return;
            if (engine != null) engine.Dispose();
            engine = null;
            state = ConnectionState.Closed;
            OnStateChange(new StateChangeEventArgs(ConnectionState.Open, ConnectionState.Closed));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Close();
            base.Dispose(disposing);
        }

        public override void ChangeDatabase(string databaseName) { throw new NotSupportedException(); }

        public new OleDbTransaction BeginTransaction() { return (OleDbTransaction)BeginDbTransaction(IsolationLevel.ReadCommitted); }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            engine.Run("BEGIN");
            return new OleDbTransaction(this);
        }

        internal void EndTransaction(string sql) { engine.Run(sql); }

        public new OleDbCommand CreateCommand() { return new OleDbCommand { Connection = this }; }
        protected override DbCommand CreateDbCommand() { return CreateCommand(); }

        public override DataTable GetSchema(string collectionName)
        {
            if (state != ConnectionState.Open) throw new InvalidOperationException("Invalid operation. The connection is closed.");
            if (string.Equals(collectionName, "Columns", StringComparison.OrdinalIgnoreCase)) return engine.ColumnsSchema();
            throw new ArgumentException("The requested collection (" + collectionName + ") is not defined.");
        }

        public object Clone() { return new OleDbConnection(connectionString); }

        internal JetDatabase Engine(string what)
        {
            if (state != ConnectionState.Open || engine == null)
                throw new InvalidOperationException(what + " requires an open and available Connection. The connection's current state is closed.");
            return engine;
        }
    }

    // A transaction is SQLite's own, on the connection's database: BEGIN, then COMMIT or ROLLBACK.
    public sealed class OleDbTransaction : DbTransaction
    {
        readonly OleDbConnection connection;

        internal OleDbTransaction(OleDbConnection connection) { this.connection = connection; }

        protected override DbConnection DbConnection { get { return connection; } }
        public override IsolationLevel IsolationLevel { get { return IsolationLevel.ReadCommitted; } }
        public override void Commit() { connection.EndTransaction("COMMIT"); }
        public override void Rollback() { connection.EndTransaction("ROLLBACK"); }
    }

    public sealed class OleDbParameter : DbParameter, ICloneable
    {
        string name = "";
        object value;
        DbType dbType = DbType.String;
        bool dbTypeSet;

        public OleDbParameter() { }
        public OleDbParameter(string name, object value) { ParameterName = name; this.value = value; }

        public override DbType DbType
        {
            get { return dbTypeSet ? dbType : Infer(value); }
            set { dbType = value; dbTypeSet = true; }
        }
        internal bool DbTypeSet { get { return dbTypeSet; } }

        static DbType Infer(object v)
        {
            if (v == null || v is DBNull) return DbType.Object;
            switch (Type.GetTypeCode(v.GetType()))
            {
                case TypeCode.Boolean: return DbType.Boolean;
                case TypeCode.Byte: return DbType.Byte;
                case TypeCode.Int16: return DbType.Int16;
                case TypeCode.Int32: return DbType.Int32;
                case TypeCode.Int64: return DbType.Int64;
                case TypeCode.Single: return DbType.Single;
                case TypeCode.Double: return DbType.Double;
                case TypeCode.Decimal: return DbType.Decimal;
                case TypeCode.DateTime: return DbType.DateTime;
                case TypeCode.String: case TypeCode.Char: return DbType.String;
            }
            if (v is byte[]) return DbType.Binary;
            return DbType.Object;
        }

        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get { return name; } set { name = value ?? ""; } }
        public override int Size { get; set; }
        public override string SourceColumn { get; set; } = "";
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;
        public override object Value { get { return value; } set { this.value = value; } }
        public override void ResetDbType() { dbTypeSet = false; }
        public object Clone() { OleDbParameter p = new OleDbParameter(name, value); if (dbTypeSet) p.DbType = dbType; return p; }
        public override string ToString() { return name; }
    }

    public sealed class OleDbParameterCollection : DbParameterCollection
    {
        readonly List<OleDbParameter> items = new List<OleDbParameter>();
        readonly object sync = new object();

        internal OleDbParameterCollection() { }

        internal IList<OleDbParameter> Items { get { return items; } }

        public OleDbParameter Add(OleDbParameter value) { items.Add(value); return value; }
        public OleDbParameter Add(string parameterName, object value) { return Add(new OleDbParameter(parameterName, value)); }
        public OleDbParameter AddWithValue(string parameterName, object value) { return Add(new OleDbParameter(parameterName, value)); }

        public override int Add(object value) { items.Add(Cast(value)); return items.Count - 1; }
        public override void AddRange(Array values) { foreach (object v in values) items.Add(Cast(v)); }
        public override void Clear() { items.Clear(); }
        public override bool Contains(object value) { return items.Contains(value as OleDbParameter); }
        public override bool Contains(string value) { return IndexOf(value) >= 0; }
        public override void CopyTo(Array array, int index) { ((ICollection)items).CopyTo(array, index); }
        public override int Count { get { return items.Count; } }
        public override IEnumerator GetEnumerator() { return items.GetEnumerator(); }
        public override int IndexOf(object value) { return items.IndexOf(value as OleDbParameter); }
        public override int IndexOf(string parameterName)
        {
            for (int i = 0; i < items.Count; i++)
                if (string.Equals(items[i].ParameterName, parameterName, StringComparison.OrdinalIgnoreCase)) return i;
            return -1;
        }
        public override void Insert(int index, object value) { items.Insert(index, Cast(value)); }
        public override bool IsFixedSize { get { return false; } }
        public override bool IsReadOnly { get { return false; } }
        public override bool IsSynchronized { get { return false; } }
        public override void Remove(object value) { items.Remove(value as OleDbParameter); }
        public override void RemoveAt(int index) { items.RemoveAt(index); }
        public override void RemoveAt(string parameterName) { int i = IndexOf(parameterName); if (i < 0) throw Missing(parameterName); items.RemoveAt(i); }
        public override object SyncRoot { get { return sync; } }

        public new OleDbParameter this[int index] { get { return items[index]; } set { items[index] = value; } }
        public new OleDbParameter this[string parameterName]
        {
            get { int i = IndexOf(parameterName); if (i < 0) throw Missing(parameterName); return items[i]; }
            set { int i = IndexOf(parameterName); if (i < 0) throw Missing(parameterName); items[i] = value; }
        }

        protected override DbParameter GetParameter(int index) { return items[index]; }
        protected override DbParameter GetParameter(string parameterName) { return this[parameterName]; }
        protected override void SetParameter(int index, DbParameter value) { items[index] = Cast(value); }
        protected override void SetParameter(string parameterName, DbParameter value) { this[parameterName] = Cast(value); }

        static OleDbParameter Cast(object value)
        {
            OleDbParameter p = value as OleDbParameter;
            if (p == null) throw new InvalidCastException("The OleDbParameterCollection only accepts non-null OleDbParameter type objects.");
            return p;
        }

        static IndexOutOfRangeException Missing(string name)
        {
            return new IndexOutOfRangeException("An OleDbParameter with ParameterName '" + name + "' is not contained by this OleDbParameterCollection.");
        }
    }

    public sealed class OleDbCommand : DbCommand, ICloneable
    {
        string commandText = "";
        OleDbConnection connection;
        readonly OleDbParameterCollection parameters = new OleDbParameterCollection();

        public OleDbCommand() { }
        public OleDbCommand(string cmdText) { CommandText = cmdText; }
        public OleDbCommand(string cmdText, OleDbConnection connection) { CommandText = cmdText; this.connection = connection; }

        public override string CommandText { get { return commandText; } set { commandText = value ?? ""; } }
        public override int CommandTimeout { get; set; } = 30;
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; } = true;
        public override UpdateRowSource UpdatedRowSource { get; set; } = UpdateRowSource.Both;

        public new OleDbConnection Connection { get { return connection; } set { connection = value; } }
        protected override DbConnection DbConnection { get { return connection; } set { connection = (OleDbConnection)value; } }
        protected override DbTransaction DbTransaction { get; set; }

        public new OleDbParameterCollection Parameters { get { return parameters; } }
        protected override DbParameterCollection DbParameterCollection { get { return parameters; } }

        public new OleDbParameter CreateParameter() { return new OleDbParameter(); }
        protected override DbParameter CreateDbParameter() { return CreateParameter(); }

        public override void Cancel() { }
        public override void Prepare() { }

        JetDatabase Ready(string what)
        {
            if (connection == null) throw new InvalidOperationException(what + ": Connection property has not been initialized.");
            JetDatabase db = connection.Engine(what);
            if (commandText.Trim().Length == 0) throw new InvalidOperationException(what + ": CommandText property has not been initialized");
            if (CommandType != CommandType.Text) throw new NotSupportedException("Only CommandType.Text is used with this database.");
            return db;
        }

        public override int ExecuteNonQuery()
        {
            JetDatabase db = Ready("ExecuteNonQuery");
            int affected;
            JetRows rows = db.Execute(commandText, parameters.Items, false, out affected);
            return rows != null ? -1 : affected;
        }

        public override object ExecuteScalar()
        {
            JetDatabase db = Ready("ExecuteScalar");
            int affected;
            JetRows rows = db.Execute(commandText, parameters.Items, true, out affected);
            if (rows == null || rows.Rows.Count == 0 || rows.Names.Length == 0) return null;
            return rows.Rows[0][0];
        }

        public new OleDbDataReader ExecuteReader() { return ExecuteReader(CommandBehavior.Default); }

        public new OleDbDataReader ExecuteReader(CommandBehavior behavior)
        {
            JetDatabase db = Ready("ExecuteReader");
            int affected;
            JetRows rows = db.Execute(commandText, parameters.Items, true, out affected);
            return new OleDbDataReader(rows, affected, (behavior & CommandBehavior.CloseConnection) != 0 ? connection : null);
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { return ExecuteReader(behavior); }

        public object Clone()
        {
            OleDbCommand c = new OleDbCommand(commandText, connection);
            foreach (OleDbParameter p in parameters.Items) c.Parameters.Add((OleDbParameter)p.Clone());
            return c;
        }
    }

    /// <summary>The rows of a query, read in full when the command ran, with Jet's .NET types.</summary>
    public sealed class OleDbDataReader : DbDataReader
    {
        readonly JetRows rows;
        readonly int affected;
        readonly OleDbConnection closeWith;
        int pos = -1;
        bool closed;

        internal OleDbDataReader(JetRows rows, int affected, OleDbConnection closeWith)
        {
            this.rows = rows ?? new JetRows { Names = new string[0], Types = new JetType[0], NetTypes = new Type[0] };
            this.affected = rows == null ? affected : -1;
            this.closeWith = closeWith;
        }

        public override int Depth { get { return 0; } }
        public override int FieldCount { get { return rows.Names.Length; } }
        public override bool HasRows { get { return rows.Rows.Count > 0; } }
        public override bool IsClosed { get { return closed; } }
        public override int RecordsAffected { get { return affected; } }

        public override void Close()
        {
            if (closed) return;
            closed = true;
            if (closeWith != null) closeWith.Close();
        }

        public override bool NextResult() { pos = rows.Rows.Count; return false; }

        public override bool Read()
        {
            if (closed) throw new InvalidOperationException("Invalid attempt to call Read when reader is closed.");
            if (pos < rows.Rows.Count) pos++;
            return pos < rows.Rows.Count;
        }

        object[] Row
        {
            get
            {
                if (closed) throw new InvalidOperationException("Invalid attempt to read when reader is closed.");
                if (pos < 0 || pos >= rows.Rows.Count) throw new InvalidOperationException("No data exists for the row/column.");
                return rows.Rows[pos];
            }
        }

        public override object this[int ordinal] { get { return GetValue(ordinal); } }
        public override object this[string name] { get { return GetValue(GetOrdinal(name)); } }

        public override string GetName(int ordinal) { return rows.Names[ordinal]; }

        public override int GetOrdinal(string name)
        {
            for (int i = 0; i < rows.Names.Length; i++) if (rows.Names[i] == name) return i;
            for (int i = 0; i < rows.Names.Length; i++) if (string.Equals(rows.Names[i], name, StringComparison.OrdinalIgnoreCase)) return i;
            throw new IndexOutOfRangeException(name);
        }

        public override Type GetFieldType(int ordinal) { return rows.NetTypes[ordinal]; }

        public override string GetDataTypeName(int ordinal)
        {
            switch (rows.Types[ordinal])
            {
                case JetType.Counter: case JetType.Long: return "DBTYPE_I4";
                case JetType.Integer: return "DBTYPE_I2";
                case JetType.Byte: return "DBTYPE_UI1";
                case JetType.Single: return "DBTYPE_R4";
                case JetType.Double: return "DBTYPE_R8";
                case JetType.Currency: return "DBTYPE_CY";
                case JetType.Decimal: return "DBTYPE_NUMERIC";
                case JetType.DateTime: return "DBTYPE_DATE";
                case JetType.YesNo: return "DBTYPE_BOOL";
                case JetType.Memo: return "DBTYPE_WLONGVARCHAR";
                case JetType.Binary: return "DBTYPE_LONGVARBINARY";
            }
            return "DBTYPE_WVARCHAR";
        }

        public override object GetValue(int ordinal) { return Row[ordinal]; }

        public override int GetValues(object[] values)
        {
            object[] r = Row;
            int n = Math.Min(values.Length, r.Length);
            Array.Copy(r, values, n);
            return n;
        }

        public override bool IsDBNull(int ordinal) { return Row[ordinal] is DBNull; }

        public override bool GetBoolean(int ordinal) { return Convert.ToBoolean(Row[ordinal], CultureInfo.CurrentCulture); }
        public override byte GetByte(int ordinal) { return Convert.ToByte(Row[ordinal], CultureInfo.CurrentCulture); }
        public override char GetChar(int ordinal) { return Convert.ToChar(Row[ordinal], CultureInfo.CurrentCulture); }
        public override short GetInt16(int ordinal) { return Convert.ToInt16(Row[ordinal], CultureInfo.CurrentCulture); }
        public override int GetInt32(int ordinal) { return Convert.ToInt32(Row[ordinal], CultureInfo.CurrentCulture); }
        public override long GetInt64(int ordinal) { return Convert.ToInt64(Row[ordinal], CultureInfo.CurrentCulture); }
        public override float GetFloat(int ordinal) { return Convert.ToSingle(Row[ordinal], CultureInfo.CurrentCulture); }
        public override double GetDouble(int ordinal) { return Convert.ToDouble(Row[ordinal], CultureInfo.CurrentCulture); }
        public override decimal GetDecimal(int ordinal) { return Convert.ToDecimal(Row[ordinal], CultureInfo.CurrentCulture); }
        public override string GetString(int ordinal) { return Convert.ToString(Row[ordinal], CultureInfo.CurrentCulture); }
        public override Guid GetGuid(int ordinal) { object v = Row[ordinal]; return v is Guid ? (Guid)v : new Guid(Convert.ToString(v, CultureInfo.InvariantCulture)); }

        public override DateTime GetDateTime(int ordinal)
        {
            object v = Row[ordinal];
            if (v is DateTime) return (DateTime)v;
            DateTime d;
            if (!(v is DBNull) && JetValue.TryToDate(v, out d)) return d;
            throw new InvalidCastException("Specified cast is not valid.");
        }

        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
        {
            byte[] b = (byte[])Row[ordinal];
            if (buffer == null) return b.Length;
            int n = (int)Math.Max(0, Math.Min(length, b.Length - dataOffset));
            Array.Copy(b, dataOffset, buffer, bufferOffset, n);
            return n;
        }

        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length)
        {
            string s = GetString(ordinal);
            if (buffer == null) return s.Length;
            int n = (int)Math.Max(0, Math.Min(length, s.Length - dataOffset));
            s.CopyTo((int)dataOffset, buffer, bufferOffset, n);
            return n;
        }

        public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }

        public override DataTable GetSchemaTable()
        {
            DataTable t = new DataTable("SchemaTable");
            t.Columns.Add("ColumnName", typeof(string));
            t.Columns.Add("ColumnOrdinal", typeof(int));
            t.Columns.Add("ColumnSize", typeof(int));
            t.Columns.Add("NumericPrecision", typeof(short));
            t.Columns.Add("NumericScale", typeof(short));
            t.Columns.Add("DataType", typeof(Type));
            t.Columns.Add("ProviderType", typeof(int));
            t.Columns.Add("IsLong", typeof(bool));
            t.Columns.Add("AllowDBNull", typeof(bool));
            t.Columns.Add("IsReadOnly", typeof(bool));
            t.Columns.Add("IsRowVersion", typeof(bool));
            t.Columns.Add("IsUnique", typeof(bool));
            t.Columns.Add("IsKey", typeof(bool));
            t.Columns.Add("IsAutoIncrement", typeof(bool));
            t.Columns.Add("BaseSchemaName", typeof(string));
            t.Columns.Add("BaseCatalogName", typeof(string));
            t.Columns.Add("BaseTableName", typeof(string));
            t.Columns.Add("BaseColumnName", typeof(string));
            for (int i = 0; i < rows.Names.Length; i++)
            {
                DataRow r = t.NewRow();
                r["ColumnName"] = rows.Names[i];
                r["ColumnOrdinal"] = i;
                r["ColumnSize"] = JetValue.IsText(rows.Types[i]) ? (rows.Types[i] == JetType.Memo ? int.MaxValue : 255) : 8;
                r["DataType"] = rows.NetTypes[i];
                r["ProviderType"] = JetValue.OleDbTypeCode(rows.Types[i]);
                r["IsLong"] = rows.Types[i] == JetType.Memo || rows.Types[i] == JetType.Binary;
                r["AllowDBNull"] = true;
                r["IsReadOnly"] = false;
                r["IsRowVersion"] = false;
                r["IsUnique"] = false;
                r["IsKey"] = false;
                r["IsAutoIncrement"] = rows.Types[i] == JetType.Counter;
                r["BaseColumnName"] = rows.Names[i];
                t.Rows.Add(r);
            }
            return t;
        }
    }

    public sealed class OleDbDataAdapter : DbDataAdapter, IDbDataAdapter, ICloneable
    {
        public OleDbDataAdapter() { }
        public OleDbDataAdapter(OleDbCommand selectCommand) { SelectCommand = selectCommand; }
        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection) { SelectCommand = new OleDbCommand(selectCommandText, selectConnection); }
        public OleDbDataAdapter(string selectCommandText, string selectConnectionString) { SelectCommand = new OleDbCommand(selectCommandText, new OleDbConnection(selectConnectionString)); }

        public new OleDbCommand SelectCommand { get { return (OleDbCommand)base.SelectCommand; } set { base.SelectCommand = value; } }
        public new OleDbCommand InsertCommand { get { return (OleDbCommand)base.InsertCommand; } set { base.InsertCommand = value; } }
        public new OleDbCommand UpdateCommand { get { return (OleDbCommand)base.UpdateCommand; } set { base.UpdateCommand = value; } }
        public new OleDbCommand DeleteCommand { get { return (OleDbCommand)base.DeleteCommand; } set { base.DeleteCommand = value; } }

        object ICloneable.Clone()
        {
            OleDbDataAdapter a = new OleDbDataAdapter();
            if (SelectCommand != null) a.SelectCommand = (OleDbCommand)SelectCommand.Clone();
            return a;
        }
    }
}
