/*
 * Wraps one IDbConnection and at most one open transaction, exposing them through IDbConnection
 * and many alias methods that funnel into a few cores. Queries go through Tables; non-queries and
 * scalars go straight through Run. Run opens a closed connection for the call, picks the caller's
 * transaction or the context's own, and sends SqlParameter lists to an ADO.NET command and any
 * other parameter object to Dapper. A transaction begins lazily in
 * BeginTransaction(IsolationLevel) and is shared by later calls until Commit or EndTransaction
 * clears it. Close and Dispose roll it back if it is still open. Static factories turn names and
 * connection strings into contexts, which the caller disposes (Destroy accepts null).
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Dapper;

namespace DBUtility
{
    /// <summary>
    /// 封装的数据库连接及事务
    /// </summary>
    public partial class DbContext : IDbConnection, IDisposable
    {
        /// <summary>
        /// Guards the Transaction field in Close and BeginTransaction(IsolationLevel); Commit,
        /// EndTransaction and Run read or clear that field without taking this lock.
        /// </summary>
        private object _syncObject = new object();

        /// <summary>
        /// The constructors here all chain to this one, so Connection is non-null for the whole
        /// life of the object.
        /// </summary>
        public DbContext(IDbConnection dbConnection)
        {
            if (dbConnection == null)
            {
                // A null connection is rejected here so every member can delegate to it without
                // checks.
                throw new NullReferenceException("DbConnection Is Null.");
            }
            this.Connection = dbConnection;
        }

        #region IDbConnection 成员

        /// <summary>
        /// Every IDbConnection member below delegates to this connection; the constructor sets it
        /// once, and Dispose disposes it.
        /// </summary>
        public IDbConnection Connection
        {
            get;
            private set;
        }

        /// <summary>
        /// The context's own transaction: null until BeginTransaction(IsolationLevel) sets it, and
        /// set back to null by Commit and EndTransaction before they touch the old object.
        /// </summary>
        public IDbTransaction Transaction
        {
            get;
            private set;
        }

        public string ConnectionString
        {
            get
            {
                return this.Connection.ConnectionString;
            }
            set
            {
                this.Connection.ConnectionString = value;
            }
        }

        public string Database
        {
            get { return this.Connection.Database; }
        }

        public ConnectionState State
        {
            get
            {
                return this.Connection.State;
            }
        }

        public int ConnectionTimeout
        {
            get
            {
                return this.Connection.ConnectionTimeout;
            }
        }

        public void ChangeDatabase(string databaseName)
        {
            this.Connection.ChangeDatabase(databaseName);
        }

        public IDbCommand CreateCommand()
        {
            return this.Connection.CreateCommand();
        }

        public void Open()
        {
            // Opening only from Closed makes a repeated Open call a no-op instead of a provider
            // error.
            if (this.State == ConnectionState.Closed)
                this.Connection.Open();
        }

        public void Close()
        {
            lock (_syncObject)
            {
                // The open transaction is ended before the connection closes, so it never outlives
                // the connection it runs on; this runs under the lock, so concurrent Close calls
                // do not both end it.
                this.EndTransaction();
                if (this.State != ConnectionState.Closed)
                {
                    this.Connection.Close();
                }
            }
        }

        public IDbTransaction BeginTransaction()
        {
            // The parameterless overload always uses Serializable, the strictest isolation level,
            // so it can block other sessions more than the provider's default would.
            return this.BeginTransaction(IsolationLevel.Serializable);
        }

        #endregion

        #region 构造 (constructors the callers use)

        /// <summary>The default connection (appSettings "ConnectionString").</summary>
        public DbContext()
            : this(new SqlConnection(DbConnectionProvider.DefaultConnection))
        {
        }

        /// <summary>A connection string or a database name.</summary>
        public DbContext(string connectionString)
            : this(Ado.Sql(connectionString))
        {
        }

        /// <summary>The default connection, remembering the caller's context (controller, user...).</summary>
        public DbContext(object context)
            : this(new SqlConnection(DbConnectionProvider.DefaultConnection))
        {
            // This overload is picked only when the argument is not a string at compile time; a
            // string argument binds to the connection-string constructor instead.
            this.Context = context;
        }

        /// <summary>
        /// connection: a connection, a connection string, or a name (a database name or a
        /// connection enum) looked up in Web.config. context: a database name (the connection's
        /// catalog is set to it), or any other object that is kept as Context.
        /// </summary>
        public DbContext(object connection, object context)
            : this(Connect(connection, context))
        {
            this.Context = context;
            string name = context as string;
            // DbName is set only for a plain name. For example, context "ShopDb" gives DbName
            // "ShopDb", while a connection string such as "Server=s;Database=d" (it contains '=')
            // or a non-string context leaves DbName unassigned here.
            if (!string.IsNullOrEmpty(name) && name.IndexOf('=') < 0) this.DbName = name;
        }

        /// <summary>
        /// Only connectionString decides the connection; providerType is kept as Context.
        /// </summary>
        public DbContext(CommandType commandType, string connectionString, object transaction, object providerType)
            : this(Ado.Sql(connectionString))
        {
            this.Context = providerType;
        }

        private static IDbConnection Connect(object connection, object context)
        {
            // An existing connection object is used as is, whatever context holds.
            IDbConnection conn = connection as IDbConnection;
            if (conn != null) return conn;
            string connStr = connection == null ? null : connection.ToString();
            string name = context as string;
            // A context containing '=' is taken as a full connection string, and the connection
            // argument is then ignored.
            if (!string.IsNullOrEmpty(name) && name.IndexOf('=') >= 0)
                return new SqlConnection(name);
            // A name with no appSettings entry of its own is treated as a catalog on the given
            // connection string. Connect("Server=s;Database=a", "B") with no setting "B" yields a
            // connection to server s with its catalog replaced by "B" through WithCatalog.
            if (!string.IsNullOrEmpty(name) && DbConnectionProvider.Setting(name) == null && connStr != null && connStr.IndexOf('=') >= 0)
                return new SqlConnection(DbConnectionProvider.WithCatalog(connStr, name));
            // Otherwise the name wins over the connection text and Ado.Sql resolves it.
            // Connect("Main", "ShopDb") with a "ShopDb" setting resolves "ShopDb", and a null or
            // empty context resolves connStr itself.
            return Ado.Sql(!string.IsNullOrEmpty(name) ? name : connStr);
        }

        #endregion

        #region 属性

        /// <summary>The object the context was created for (controller, user, provider...).</summary>
        public object Context { get; set; }

        /// <summary>
        /// Set by the (connection, context) constructor for a plain name and by
        /// XDatabase.GetYGGLConn after Create.
        /// </summary>
        public string DbName { get; set; }

        public int ContextType { get; set; }

        public int DataBaseType { get; set; }

        /// <summary>
        /// The kind of server behind the connection: Azure SQL when the data source is an Azure
        /// SQL host (*.database.windows.net), else SQL Server.
        /// </summary>
        public WLT.HashObject.SysLoginInfo.DbServerType DbType
        {
            get
            {
                string source = "";
                // A connection string the builder cannot parse throws ArgumentException; it is
                // swallowed, and the empty source leaves the result at SqlServer.
                try { source = new SqlConnectionStringBuilder(this.ConnectionString).DataSource ?? ""; }
                catch (ArgumentException) { }
                // The match is a case-insensitive substring test, so
                // "tcp:host.database.windows.net,1433" counts as Azure SQL while "(local)" or a
                // plain host name counts as SQL Server.
                return source.IndexOf(".database.windows.net", StringComparison.OrdinalIgnoreCase) >= 0
                    ? WLT.HashObject.SysLoginInfo.DbServerType.AzureSQL
                    : WLT.HashObject.SysLoginInfo.DbServerType.SqlServer;
            }
        }

        /// <summary>
        /// CurrentTransaction and DbTransaction both return Transaction unchanged.
        /// </summary>
        public IDbTransaction CurrentTransaction
        {
            get { return this.Transaction; }
        }

        /// <summary>The context itself (callers reach it as context.session).</summary>
        public DbContext session
        {
            get { return this; }
        }

        public IDbTransaction DbTransaction
        {
            get { return this.Transaction; }
        }

        /// <summary>
        /// HasTransaction and the five flags below it all report the same thing: whether
        /// Transaction is currently non-null.
        /// </summary>
        public bool HasTransaction
        {
            get { return this.Transaction != null; }
        }

        public bool InTransaction
        {
            get { return this.Transaction != null; }
        }

        public bool IsTransaction
        {
            get { return this.Transaction != null; }
        }

        public bool IsInTransaction
        {
            get { return this.Transaction != null; }
        }

        public bool HasActiveTransaction
        {
            get { return this.Transaction != null; }
        }

        public bool HasNextTransaction
        {
            get { return this.Transaction != null; }
        }

        #endregion

        #region 事务

        /// <summary>
        /// While a transaction is open, later calls return it unchanged and ignore il, so nested
        /// callers join the outer transaction instead of starting their own.
        /// </summary>
        public IDbTransaction BeginTransaction(IsolationLevel il)
        {
            lock (_syncObject)
            {
                if (this.Transaction == null)
                {
                    // Open runs first because a transaction can only begin on an open connection;
                    // Open leaves an already open connection alone.
                    this.Open();
                    this.Transaction = this.Connection.BeginTransaction(il);
                }
                return this.Transaction;
            }
        }

        /// <summary>Rolls back and releases a transaction that was neither committed nor rolled back.</summary>
        public void EndTransaction()
        {
            IDbTransaction tran = this.Transaction;
            // The field is cleared before Rollback, so a throwing Rollback still leaves the
            // context without a transaction, and the finally block still disposes the object.
            this.Transaction = null;
            if (tran != null)
            {
                try
                {
                    // Rollback is skipped when the transaction no longer reports a connection; the
                    // object is disposed either way.
                    if (tran.Connection != null) tran.Rollback();
                }
                finally
                {
                    tran.Dispose();
                }
            }
        }

        public void Commit()
        {
            IDbTransaction tran = this.Transaction;
            // Cleared before Commit, so afterwards the context reports no transaction even if
            // Commit throws, and the next BeginTransaction starts a new one.
            this.Transaction = null;
            if (tran != null)
            {
                tran.Commit();
                tran.Dispose();
            }
        }

        public void Rollback()
        {
            this.EndTransaction();
        }

        public void RollBack() { this.Rollback(); }

        public void RollbackTran() { this.Rollback(); }

        public void RollbackTransaction() { this.Rollback(); }

        public void RollBackTransaction() { this.Rollback(); }

        public void CommitTran() { this.Commit(); }

        public void CommitTransaction() { this.Commit(); }

        public void CommitChanges() { this.Commit(); }

        public void Complete() { this.Commit(); }

        public void CommitAndClose()
        {
            // Commit runs before Close, so Close finds no transaction left to roll back.
            this.Commit();
            this.Close();
        }

        /// <summary>Begins a transaction (the caller commits or rolls back).</summary>
        public void ExecuteTransaction()
        {
            // The returned transaction is dropped here; later calls on this context pick it up
            // through Transaction.
            this.BeginTransaction();
        }

        /// <summary>The current transaction, begun when there is none.</summary>
        public IDbTransaction GetTran()
        {
            return this.BeginTransaction();
        }

        public bool TranIsNotNull() { return this.Transaction != null; }

        public bool ExistTransaction() { return this.Transaction != null; }

        public void CloseConnection() { this.Close(); }

        public void Disposal() { this.Dispose(); }

        /// <summary>The connection itself (for the IDbConnection extensions).</summary>
        public IDbConnection GetDb() { return this; }

        #endregion

        #region 执行: 查询

        /// <summary>
        /// The first result table. param: SqlParameter(s), or an object/anonymous type/
        /// DynamicParameters whose members are the @parameters (Dapper). transaction: null uses the
        /// context's own transaction.
        /// </summary>
        public DataTable ExecuteDataTable(string sql, object param = null, object transaction = null, object commandTimeout = null, CommandType? commandType = null)
        {
            // Tables runs the whole batch and loads every result set, and only the first is kept.
            // The result is passed to First as a DataSet, so a batch with no result set yields an
            // empty DataTable instead of null.
            return First(this.Tables(sql, param, transaction, commandTimeout, commandType));
        }

        public DataTable ExecuteDataTable(string sql, CommandType commandType, int commandTimeout)
        {
            // The int timeout is boxed here, a form Run accepts as a timeout.
            return this.ExecuteDataTable(sql, null, null, commandTimeout, commandType);
        }

        public DataTable GetDataTable(string sql, object param = null, object transaction = null, object commandTimeout = null, CommandType? commandType = null)
        {
            return this.ExecuteDataTable(sql, param, transaction, commandTimeout, commandType);
        }

        public DataTable GetDataTable(CommandType commandType, string sql)
        {
            return this.ExecuteDataTable(sql, null, null, null, commandType);
        }

        public DataTable ExecuteTable(string sql, object param = null, object transaction = null, object commandTimeout = null, CommandType? commandType = null)
        {
            return this.ExecuteDataTable(sql, param, transaction, commandTimeout, commandType);
        }

        public DataTable QueryTable(string sql, object param = null, object transaction = null, object commandTimeout = null, CommandType? commandType = null)
        {
            return this.ExecuteDataTable(sql, param, transaction, commandTimeout, commandType);
        }

        public DataTable ExecuteQueryDataTable(string sql, object param = null)
        {
            return this.ExecuteDataTable(sql, param);
        }

        public DataTable ExecuteSqlDataTable(string sql, object cmdParms = null, object trans = null, object commandTimeout = null, CommandType? commandType = null)
        {
            return this.ExecuteDataTable(sql, cmdParms, trans, commandTimeout, commandType);
        }

        public DataTable GetDataTableBySql(string sql, object param = null, object transaction = null, object commandTimeout = null, CommandType? commandType = null)
        {
            return this.ExecuteDataTable(sql, param, transaction, commandTimeout, commandType);
        }

        public DataTable DataTable(string sql, object param = null, object transaction = null, object commandTimeout = null, CommandType? commandType = null)
        {
            return this.ExecuteDataTable(sql, param, transaction, commandTimeout, commandType);
        }

        public DataTable RunDataTable(string sql, object param = null, object transaction = null, object commandTimeout = null, CommandType? commandType = null)
        {
            return this.ExecuteDataTable(sql, param, transaction, commandTimeout, commandType);
        }

        public DataTable SqlDataAdapter(string sql, object param = null, object transaction = null, object commandTimeout = null, CommandType? commandType = null)
        {
            return this.ExecuteDataTable(sql, param, transaction, commandTimeout, commandType);
        }

        public DataTable GetTableByStoredProc(string procName, object param = null, object transaction = null, object commandTimeout = null, CommandType? commandType = null)
        {
            // StoredProcedure is used only when the caller passes no command type, so an explicit
            // Text still runs procName as text.
            return this.ExecuteDataTable(procName, param, transaction, commandTimeout, commandType ?? CommandType.StoredProcedure);
        }

        public DataTable DALDEFENExecuteReader(string sql, object param = null, object transaction = null, object commandTimeout = null, CommandType? commandType = null)
        {
            return this.ExecuteDataTable(sql, param, transaction, commandTimeout, commandType);
        }

        public DataTable FillInstanceModel(string sql, object param = null, CommandType? commandType = null)
        {
            return this.ExecuteDataTable(sql, param, null, null, commandType);
        }

        public DataTable ExecuteReader(string sql, object param)
        {
            return this.ExecuteDataTable(sql, param);
        }

        public DataTable FillSP(string procName)
        {
            return this.ExecuteDataTable(procName, null, null, null, CommandType.StoredProcedure);
        }

        public DataTable SqlQuery(string sql, CommandType commandType)
        {
            return this.ExecuteDataTable(sql, null, null, null, commandType);
        }

        public DataTable SqlQuery(string sql, object param, CommandType commandType)
        {
            return this.ExecuteDataTable(sql, param, null, null, commandType);
        }

        public DataTableSet SqlQuery(string sql, object param, object transaction, out int? returnValue, CommandType commandType)
        {
            // Always set to null, since no procedure return value is read; the tables come from
            // Tables exactly as in ExecuteDataSet.
            returnValue = null;
            return this.Tables(sql, param, transaction, null, commandType);
        }

        public DataTable QueryDatabase(string sql, SqlParameter[] parameters, out int? returnValue, CommandType commandType)
        {
            returnValue = null;
            return this.ExecuteDataTable(sql, parameters, null, null, commandType);
        }

        /// <summary>Every result set of the batch.</summary>
        public DataTableSet ExecuteDataSet(string sql, object param = null, object transaction = null, object commandTimeout = null, CommandType? commandType = null)
        {
            return this.Tables(sql, param, transaction, commandTimeout, commandType);
        }

        public DataTableSet ExecuteReturnMultipleTable(string sql, object param = null, object transaction = null, object commandTimeout = null, CommandType? CommandType = null)
        {
            return this.Tables(sql, param, transaction, commandTimeout, CommandType);
        }

        public DataTableSet GetDataSet(string sql)
        {
            return this.Tables(sql, null, null, null, null);
        }

        public DataTableSet ExecuteDataTables(string sql, object param = null, object transaction = null, object commandTimeout = null, CommandType? commandType = null)
        {
            return this.Tables(sql, param, transaction, commandTimeout, commandType);
        }

        public DataTableSet GetDataTables(string sql, object param = null, object transaction = null, object commandTimeout = null, CommandType? commandType = null)
        {
            return this.Tables(sql, param, transaction, commandTimeout, commandType);
        }

        public DataTableSet GetDataTableList(string sql, object param = null, object transaction = null, object commandTimeout = null, CommandType? commandType = null)
        {
            return this.Tables(sql, param, transaction, commandTimeout, commandType);
        }

        public DataTableSet QueryTables(string sql, object param = null, object transaction = null, object commandTimeout = null, CommandType? commandType = null)
        {
            return this.Tables(sql, param, transaction, commandTimeout, commandType);
        }

        public DataTableSet ExecuteQuery(string sql, object param = null, object transaction = null, object commandTimeout = null, CommandType? commandType = null)
        {
            return this.Tables(sql, param, transaction, commandTimeout, commandType);
        }

        public DataTableSet ExecuteQueryDataTables(string sql, object param = null)
        {
            return this.Tables(sql, param, null, null, null);
        }

        public DataTableSet SqlFillClass_MultiTable(string sql, object param = null, object transaction = null, object commandTimeout = null, CommandType? commandType = null)
        {
            return this.Tables(sql, param, transaction, commandTimeout, commandType);
        }

        public DataTableSet GetSPArray(string procName, object param)
        {
            return this.Tables(procName, param, null, null, CommandType.StoredProcedure);
        }

        #endregion

        #region 执行: 非查询与单值

        /// <summary>Rows affected.</summary>
        public int ExecuteNonQuery(string sql, object param = null, object transaction = null, object commandTimeout = null, CommandType? commandType = null)
        {
            // Run chooses between the two delegates. A parameter list runs cmd.ExecuteNonQuery on
            // an ADO.NET command, and any other non-null param goes to Dapper's Execute with the
            // same sql, transaction, timeout and commandType; both return the affected row count.
            return this.Run(sql, param, transaction, commandTimeout, commandType,
                cmd => cmd.ExecuteNonQuery(),
                (conn, tran, timeout) => conn.Execute(sql, param, tran, timeout, commandType));
        }

        public int ExecuteSqlNonQuery(string sql, object cmdParms = null, object trans = null, object commandTimeout = null, CommandType? commandType = null)
        {
            return this.ExecuteNonQuery(sql, cmdParms, trans, commandTimeout, commandType);
        }

        public int ExecuteBySql(string sql, object param = null, object transaction = null)
        {
            return this.ExecuteNonQuery(sql, param, transaction);
        }

        public int ExecSqlNonQuery(string sql)
        {
            return this.ExecuteNonQuery(sql);
        }

        public int CommandDML(string sql, object param = null, object transaction = null, object commandTimeout = null, CommandType? commandType = null)
        {
            return this.ExecuteNonQuery(sql, param, transaction, commandTimeout, commandType);
        }

        public int DALDEFENExecute(string sql, object param)
        {
            return this.ExecuteNonQuery(sql, param);
        }

        public int CallProc(string procName, object param)
        {
            return this.ExecuteNonQuery(procName, param, null, null, CommandType.StoredProcedure);
        }

        /// <summary>The first column of the first row as T; defaultValue when there is none.</summary>
        public T ExecuteSingle<T>(T defaultValue, string sql, object param = null, object transaction = null, object commandTimeout = null, CommandType? commandType = null)
        {
            // ExecuteScalar gives the first column of the first row, or null when no row comes
            // back; To then maps null and DBNull to defaultValue.
            object o = this.Run(sql, param, transaction, commandTimeout, commandType,
                cmd => cmd.ExecuteScalar(),
                (conn, tran, timeout) => conn.ExecuteScalar(sql, param, tran, timeout, commandType));
            // For example, a COUNT_BIG result (a long 5) requested as int becomes 5 through
            // Convert.ChangeType, and an empty result with defaultValue -1 returns -1.
            return To(o, defaultValue);
        }

        public T ExecuteSingle<T>(string sql, object param = null, object transaction = null, object commandTimeout = null, CommandType? commandType = null)
        {
            return this.ExecuteSingle<T>(default(T), sql, param, transaction, commandTimeout, commandType);
        }

        /// <summary>Two texts: ("", sql) is a default and a statement; (sql, "@name") a statement and its parameter.</summary>
        public T ExecuteSingle<T>(string sql, string param)
        {
            // An empty or null sql means the call is (default, statement): sql is cast to T as the
            // default and param becomes the statement. Otherwise param, a string, is passed on as
            // the parameter object, and because ParameterList rejects strings, Run sends it to
            // Dapper.
            return string.IsNullOrEmpty(sql) ? this.ExecuteSingle<T>((T)(object)sql, param) : this.ExecuteSingle<T>(sql, (object)param);
        }

        /// <summary>The first result table when T is DataTable, else the first value as T.</summary>
        public T QueryOne<T>(string sql, object param = null, object transaction = null, object commandTimeout = null, CommandType? commandType = null)
        {
            // IsAssignableFrom admits DataTable and any type derived from it; every other type,
            // DataSet included, takes the scalar path through ExecuteSingle.
            if (typeof(DataTable).IsAssignableFrom(typeof(T)))
                return (T)(object)this.ExecuteDataTable(sql, param, transaction, commandTimeout, commandType);
            return this.ExecuteSingle<T>(sql, param, transaction, commandTimeout, commandType);
        }

        public T ExecuteKeySP<T>(string sql, object param = null, object transaction = null, object commandTimeout = null, CommandType? commandType = null)
        {
            return this.QueryOne<T>(sql, param, transaction, commandTimeout, commandType);
        }

        #endregion

        #region 静态: 创建

        /// <summary>The default connection string.</summary>
        public static string CONN_STR
        {
            get { return DbConnectionProvider.DefaultConnection; }
        }

        public static string CONN_STRING
        {
            get { return DbConnectionProvider.DefaultConnection; }
        }

        /// <summary>The read-only shop connection (appSettings "CSMallReadOnly", else the default).</summary>
        public static string CSMallReadOnly
        {
            // A missing or null CSMallReadOnly setting falls back to the default connection
            // string; DBConfigPath below follows the same rule.
            get { return DbConnectionProvider.Setting("CSMallReadOnly") ?? DbConnectionProvider.DefaultConnection; }
        }

        /// <summary>The database connection settings key (appSettings "DBConfigPath", else the default).</summary>
        public static string DBConfigPath
        {
            get { return DbConnectionProvider.Setting("DBConfigPath") ?? DbConnectionProvider.DefaultConnection; }
        }

        /// <summary>A new context on the default connection.</summary>
        public static DbContext Current
        {
            get { return new DbContext(); }
        }

        /// <summary>A context on a database name, connection string or named connection.</summary>
        public static DbContext Create(object dbName)
        {
            // Convert.ToString turns a null dbName into an empty string, so Create never passes
            // null on; DbConnectionProvider.Default resolves the name.
            return DbConnectionProvider.Default.Create(Convert.ToString(dbName));
        }

        public static DbContext Create(object connection, object context)
        {
            return new DbContext(connection, context);
        }

        public static DbContext CreateContext(string dbName) { return Create(dbName); }

        public static DbContext CreateDbContext(string dbName) { return Create(dbName); }

        public static DbContext CreateDB(string dbName) { return Create(dbName); }

        public static DbContext GetContext(string dbName) { return Create(dbName); }

        public static DbContext GetSharedConnection(string dbName) { return Create(dbName); }

        public static DbContext GetModuleOpenClient(string dbName) { return Create(dbName); }

        public static DbContext GetDBInstance(string dbName) { return Create(dbName); }

        public static DbContext GetDbContextBySharding(object dbName) { return Create(dbName); }

        public static DbContext GetInstance(object dbName) { return Create(dbName); }

        public static DbContext GetInstance(object connection, object context) { return new DbContext(connection, context); }

        public static DbContext GetOpenConnection(object connection, string dbName)
        {
            DbContext db = new DbContext(connection, dbName);
            // Opened at once rather than per call, so the connection stays open across calls until
            // Close or Dispose; Run closes only connections it opened itself.
            db.Open();
            return db;
        }

        public static DbContext Conn(object connection, string dbName) { return new DbContext(connection, dbName); }

        public static DbContext GetDbContext(object connection, object context) { return new DbContext(connection, context); }

        public static DbContext ToLocal(object connection, object context) { return new DbContext(connection, context); }

        public static DbContext open(object connection, object dbName)
        {
            // A null dbName becomes a null context, which Connect then resolves from connection
            // alone.
            DbContext db = new DbContext(connection, dbName == null ? null : dbName.ToString());
            db.Open();
            return db;
        }

        /// <summary>A context on the default connection for a controller or user.</summary>
        public static DbContext Instance(object context) { return new DbContext(context); }

        public static DbContext GetByCurUser(object applicationContext, object controller) { return new DbContext(controller); }

        public static DbContext New(object context) { return new DbContext(context); }

        /// <summary>The login database (connection "LoginBaseInfo").</summary>
        public static DbContext ConntextLoginBaseInfo() { return Create("LoginBaseInfo"); }

        public static void colsed(DbContext db) { Destroy(db); }

        public static void DisposeDbConnection(DbContext db) { Destroy(db); }

        public static void Destroy(DbContext db)
        {
            // Accepts null, so callers can pass a context that was never created.
            if (db != null) db.Dispose();
        }

        public static DataTable FindDataTable(DbContext db, string sql, object param = null, object transaction = null, object commandTimeout = null, CommandType? commandType = null)
        {
            return db.ExecuteDataTable(sql, param, transaction, commandTimeout, commandType);
        }

        public static int ExecuteNonQuery(DbContext db, string sql, object param = null, object transaction = null, object commandTimeout = null, CommandType? commandType = null)
        {
            return db.ExecuteNonQuery(sql, param, transaction, commandTimeout, commandType);
        }

        /// <summary>A query on a database name (or connection string) without a context of the caller's.</summary>
        public static DataTable ExecuteDataTable(string sql, string dbName)
        {
            // The context lives only for this one query: the using block disposes it, and with it
            // the connection, once the first table is loaded.
            using (DbContext db = Create(dbName))
                return db.ExecuteDataTable(sql);
        }

        #endregion

        #region 执行核心

        private DataTableSet Tables(string sql, object param, object transaction, object commandTimeout, CommandType? commandType)
        {
            // Both delegates dispose the reader after DataTableSet.Load has read it, so the result
            // holds only loaded data and no open reader stays on the connection.
            return this.Run(sql, param, transaction, commandTimeout, commandType,
                cmd => { using (IDataReader r = cmd.ExecuteReader()) return DataTableSet.Load(r); },
                (conn, tran, timeout) => { using (IDataReader r = conn.ExecuteReader(sql, param, tran, timeout, commandType)) return DataTableSet.Load(r); });
        }

        /// <summary>
        /// Runs on this connection (opened for the call when closed, and closed again unless a
        /// transaction is open): SqlParameter lists go on an ADO.NET command, any other param
        /// object through Dapper.
        /// </summary>
        private T Run<T>(string sql, object param, object transaction, object commandTimeout, CommandType? commandType,
            Func<IDbCommand, T> withCommand, Func<IDbConnection, IDbTransaction, int?, T> withDapper)
        {
            // An IDbTransaction passed in takes precedence. Anything else, null included, falls
            // back to the context's own transaction, so calls made after BeginTransaction join it
            // without passing it.
            IDbTransaction tran = (transaction as IDbTransaction) ?? this.Transaction;
            // Only a boxed int counts: 30 gives a 30-second timeout, while null, a long 30L or the
            // string "30" give null, leaving the provider's default.
            int? timeout = commandTimeout is int ? (int?)(int)commandTimeout : null;
            bool opened = false;
            // opened records that this call opened the connection, so the finally block closes
            // only that connection and never one the caller opened through Open or
            // GetOpenConnection.
            if (this.State == ConnectionState.Closed)
            {
                this.Connection.Open();
                opened = true;
            }
            try
            {
                IEnumerable list = ParameterList(param);
                // Dapper takes the call when param is non-null and not a parameter list, such as
                // new { Id = 5 } or DynamicParameters; a null param falls through to the command
                // path with no parameters.
                if (param != null && list == null)
                    return withDapper(this.Connection, tran, timeout);
                // Ado.Command builds the command on this connection with the chosen transaction
                // and timeout, and the command type defaults to Text.
                IDbCommand cmd = Ado.Command(this.Connection, tran, sql, commandType ?? CommandType.Text, list, timeout);
                try
                {
                    return withCommand(cmd);
                }
                finally
                {
                    // Parameters are detached before disposal so the caller's SqlParameter objects
                    // can be added to another command later, since an ADO.NET parameter belongs to
                    // only one parameter collection at a time.
                    cmd.Parameters.Clear();
                    cmd.Dispose();
                }
            }
            finally
            {
                // While the context holds a transaction, the connection stays open. Otherwise a
                // connection opened by this call is closed again, even when the call threw.
                if (opened && this.Transaction == null) this.Connection.Close();
            }
        }

        /// <summary>param as a list of IDataParameter, or null when it is something else.</summary>
        private static IEnumerable ParameterList(object param)
        {
            // A single parameter is wrapped in a one-element list, so ExecuteNonQuery(sql, new
            // SqlParameter("@id", 5)) takes the command path.
            if (param is IDataParameter) return new object[] { param };
            IEnumerable list = param as IEnumerable;
            // A string is rejected even though it is IEnumerable, because its characters are not
            // parameters; objects that are not enumerable, such as anonymous types, also return
            // null here.
            if (list == null || param is string) return null;
            // Only the first element decides. A SqlParameter[] or List<SqlParameter> is returned
            // as is, while an int[] or a list of anonymous objects returns null and goes to
            // Dapper.
            foreach (object o in list)
                return o is IDataParameter ? list : null;
            // An empty enumerable such as new SqlParameter[0] is returned as an empty list, so the
            // statement runs as a command without parameters rather than through Dapper.
            return list;
        }

        private static DataTable First(DataSet ds)
        {
            // A batch with no result set, such as a plain UPDATE, gives a fresh empty table
            // instead of null.
            return ds.Tables.Count > 0 ? ds.Tables[0] : new DataTable();
        }

        private static T To<T>(object value, T defaultValue)
        {
            // ExecuteScalar yields null when there is no row and DBNull.Value when the first value
            // is SQL NULL; both return defaultValue.
            if (value == null || value == DBNull.Value) return defaultValue;
            if (value is T) return (T)value;
            // Nullable types convert to their underlying type, so a decimal 3 requested as int?
            // becomes the int 3; a value that cannot be converted throws from Convert.ChangeType.
            Type type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            return (T)Convert.ChangeType(value, type);
        }

        #endregion

        /// <summary>
        /// With disposing false, nothing is released here.
        /// </summary>
        private void Dispose(Boolean disposing)
        {
            if (disposing)
            {
                // The transaction is ended first because disposing the connection underneath it
                // would leave the transaction object holding a dead connection.
                this.EndTransaction();
                this.Connection.Dispose();
            }
        }

        #region IDisposable Members
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
