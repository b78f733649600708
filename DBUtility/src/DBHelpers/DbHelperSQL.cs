/*
 * Wraps SQL Server access behind a large set of static and instance call shapes, and almost all of
 * them forward to the Ado helpers with a connection string. A connection is chosen by Bind, or by
 * DbConnectionProvider.Resolve for a single argument, which accepts a connection string or a
 * database name. Static forms use a given connection, the public connectionString default, a
 * DbContext, or another helper's Connection. Instance forms always use the Connection fixed at
 * construction. Small private helpers build where clauses, double single quotes in literals and
 * slice rows for in-memory paging, and the pagers load the whole result before cutting out a page.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace DBUtility
{
    /// <summary>
    /// SQL Server 数据访问类. Static members take a connection string or a database name first
    /// (a "use [db]" batch prefix is also accepted there); an instance is bound to one database.
    /// Instance forms whose parameter lists equal a static form's are in DbHelperSQLExtensions.
    /// Results that callers read both as a DataSet and as a DataTable are DataTableSet.
    /// </summary>
    public partial class DbHelperSQL
    {
        /// <summary>The default connection of the static forms without one.</summary>
        public static string connectionString = DbConnectionProvider.DefaultConnection;

        /// <summary>Connection strings the configuration tool and installer set.</summary>
        public static string connectionStringtext = DbConnectionProvider.DefaultConnection;

        public static string connectionStringtextSqlZT = DbConnectionProvider.DefaultConnection;

        public static string connectionStringtextSqlNew = DbConnectionProvider.DefaultConnection;

        /// <summary>
        /// Each thread has its own copy, null until FillDbName sets it on that thread. DBQuery
        /// reads it, and a value set on a pooled thread stays there for later work on the same
        /// thread until it is set again.
        /// </summary>
        [ThreadStatic]
        private static string _currentDbName;

        /// <summary>
        /// The public field is read on each call, so a later assignment to connectionString is seen
        /// here and by SqlConnectionString.
        /// </summary>
        public static string ConnectionString
        {
            get { return connectionString; }
        }

        public static string SqlConnectionString
        {
            get { return connectionString; }
        }

        /// <summary>The connection string this instance runs on.</summary>
        public string Connection { get; set; }

        public string DBName { get; set; }

        /// <summary>
        /// Takes the default connection string as it is at construction time; later changes to
        /// connectionString do not reach this instance.
        /// </summary>
        public DbHelperSQL()
            : this(connectionString)
        {
        }

        /// <summary>
        /// The argument may be a full connection string or a database name, and Resolve maps either
        /// one to a connection string. DBName stays null with this constructor.
        /// </summary>
        public DbHelperSQL(string connStrOrDbName)
        {
            Connection = DbConnectionProvider.Resolve(connStrOrDbName);
        }

        /// <summary>
        /// Bound to dbName: its own Web.config entry when it has one, else connStr with its catalog
        /// replaced (a connStr that is no connection string, such as a flag, is ignored).
        /// </summary>
        public DbHelperSQL(string connStr, string dbName)
        {
            // DBName keeps the name exactly as given, even when Bind ends up ignoring connStr.
            DBName = dbName;
            Connection = Bind(connStr, dbName);
        }

        /// <summary>The default connection, for a controller or page context.</summary>
        public DbHelperSQL(string connStr, object context)
            : this(connStr)
        {
        }

        /// <summary>The connection string of dbName (see the two-string constructor).</summary>
        public static string Bind(object connStr, string dbName)
        {
            // A connStr that is not a string, such as a flag object, becomes null here, so only
            // dbName decides the result.
            string conn = connStr as string;
            // With no database name, the first argument alone is resolved. A null connStr is also
            // passed to Resolve unchanged.
            if (string.IsNullOrEmpty(dbName))
                return DbConnectionProvider.Resolve(conn);
            // The catalog is swapped only when dbName has no configured setting and conn contains
            // '=', which marks a connection string. For example, Bind("Server=s;Database=a", "b")
            // with no setting named "b" returns that string with catalog b. In every other case
            // dbName alone is resolved and conn is dropped.
            if (DbConnectionProvider.Setting(dbName) == null && conn != null && conn.IndexOf('=') >= 0)
                return DbConnectionProvider.WithCatalog(conn, dbName);
            return DbConnectionProvider.Resolve(dbName);
        }

        #region static: connection string (or database name) first

        public static DataTableSet Query(string connStr, string sql, params SqlParameter[] cmdParms)
        {
            return Ado.Set(connStr, sql, cmdParms);
        }

        public static int ExecuteSql(string connStr, string sql, params SqlParameter[] cmdParms)
        {
            return Ado.Exec(connStr, sql, cmdParms);
        }

        public static object GetSingle(string connStr, string sql, params SqlParameter[] cmdParms)
        {
            return Ado.Value(connStr, sql, cmdParms);
        }

        public static DataTableSet RunProcedure(string connStr, string storedProcName, IDataParameter[] parameters)
        {
            return Ado.Set(connStr, storedProcName, parameters, CommandType.StoredProcedure);
        }

        public static int ExecuteSqlTran(string connStr, List<string> sqlList)
        {
            // The connection is disposed as soon as Ado.Tran returns, so the whole list runs
            // within this one using block.
            using (SqlConnection conn = Ado.Sql(connStr))
                return Ado.Tran(conn, sqlList);
        }

        public static bool Exists(string connStr, string sql, params SqlParameter[] cmdParms)
        {
            // A null scalar gives false and a numeric 0 gives false. Any other number, or any text
            // that does not parse as an int, gives true.
            return IsTrue(GetSingle(connStr, sql, cmdParms));
        }

        /// <summary>A query with parameters on the default connection.</summary>
        public static DataTableSet Query(string sql, params SqlParameter[] cmdParms)
        {
            return Ado.Set(connectionString, sql, cmdParms);
        }

        public static object GetSingle(string sql, params SqlParameter[] cmdParms)
        {
            return Ado.Value(connectionString, sql, cmdParms);
        }

        /// <summary>A query on dbName of the server of connStr.</summary>
        public static DataTableSet Query(string connStr, string dbName, string sql)
        {
            // Bind picks the connection for dbName on connStr's server. The call then resolves to
            // the (connStr, sql, params) overload with no parameters.
            return Query(Bind(connStr, dbName), sql);
        }

        /// <summary>Fills table with the first result and returns it.</summary>
        public static DataTable Query(string connStr, string sql, DataTable table, params SqlParameter[] cmdParms)
        {
            // The first result of the query is put into the caller's table, and that same table is
            // returned.
            return Ado.Fill(table, Query(connStr, sql, cmdParms));
        }

        public static DataTableSet ExecuteDataSet(string connStr, CommandType commandType, string sql, params SqlParameter[] cmdParms)
        {
            return Ado.Set(connStr, sql, cmdParms, commandType);
        }

        /// <summary>
        /// cmdParms may be left out. It is passed on as null, not as an empty list.
        /// </summary>
        public static DataTableSet GetDataTable(string connStr, CommandType commandType, string sql, IEnumerable<SqlParameter> cmdParms = null)
        {
            return Ado.Set(connStr, sql, cmdParms, commandType);
        }

        public static DataTableSet GetDataTable(string connStr, string sql)
        {
            return Query(connStr, sql);
        }

        /// <summary>A query with named parameters taken from dic (keys found in the SQL as @key); dbName sets the catalog.</summary>
        public static DataTableSet GetDataList(object connStr, string sql, object dbName, Dictionary<string, object> dic)
        {
            // A null dbName becomes "" through Convert.ToString, so Bind falls back to connStr
            // alone. The connection is disposed when the call returns.
            using (SqlConnection conn = Ado.Sql(Bind(connStr, Convert.ToString(dbName))))
                return Ado.DataSet(conn, sql, Ado.Named(dic, sql));
        }

        public static DataTableSet GetDataSet(object connStr, string sql)
        {
            return Ado.Set(connStr, sql);
        }

        public static DataTable QueryTable(string connStr, string sql)
        {
            // The DataTableSet that Query returns is handed back as a DataTable.
            return Query(connStr, sql);
        }

        public static DataTable QueryTable(object connStr, string sql, DataTable table)
        {
            return Ado.Fill(table, GetDataSet(connStr, sql));
        }

        public static DataTable QueryAllServer(string dbName, string sql, DataTable table)
        {
            // dbName goes where a connection string is expected. That works because Resolve also
            // accepts a database name.
            return QueryTable(dbName, sql, table);
        }

        /// <summary>The page curpage (1-based, "rows" per page) of the query's rows, into table.</summary>
        public static DataTable QueryForPager(string connStr, string sql, DataTable table, Dictionary<string, object> options)
        {
            // Every row is fetched first, and the page is cut out in memory afterwards.
            DataTable all = Query(connStr, sql);
            // Page defaults to 1 when options is null or has no "curpage" key.
            int page = options != null && options.ContainsKey("curpage") ? Convert.ToInt32(options["curpage"]) : 1;
            // Without "rows", the page size equals the row count, so page 1 holds everything. For
            // example, curpage 2 with rows 10 gives rows 10 to 19, counting from 0.
            int rows = options != null && options.ContainsKey("rows") ? Convert.ToInt32(options["rows"]) : all.Rows.Count;
            return Ado.Fill(table, Page(all, page, rows));
        }

        public static DataTable ExecuteDataTable(string sql)
        {
            return Query(connectionString, sql);
        }

        public static DataTable ExecuteDataTable(object connStr, string sql, DataTable table)
        {
            return QueryTable(connStr, sql, table);
        }

        public static int ExecuteNonQuery(object connStr, string sql)
        {
            return Ado.Exec(connStr, sql);
        }

        public static int ExecuteSqlNum(object connStr, string sql)
        {
            return ExecuteNonQuery(connStr, sql);
        }

        public static int ExecuteSqlNoClose(object connStr, string sql)
        {
            return ExecuteNonQuery(connStr, sql);
        }

        public static object ExecuteScalar(object connStr, string sql)
        {
            return Ado.Value(connStr, sql);
        }

        /// <summary>count(1) of "table [where ...]" text, on connStr when the first argument is one, else on the default connection with it as the table.</summary>
        public static int GetCount(object tableOrConnStr, string rest)
        {
            // A null first argument becomes "", so it counts as a table name on the default
            // connection. A first argument containing '=' is taken as a connection string.
            string first = Convert.ToString(tableOrConnStr);
            // In this branch rest is not passed through Where, so it must hold "table where ..."
            // itself. GetCount("Server=x;...", "T where a=1") runs "select count(1) from T where
            // a=1" on that connection.
            if (first.IndexOf('=') >= 0)
                return Convert.ToInt32(ExecuteScalar(first, "select count(1) from " + rest));
            // GetCount("T", "a=1") runs "select count(1) from T where a=1" on the default
            // connection, because Where adds the keyword when it is missing.
            return Convert.ToInt32(ExecuteScalar(connectionString, "select count(1) from " + first + " " + Where(rest)));
        }

        /// <summary>The rows of a table (its name may carry the database) with a where clause.</summary>
        public static DataTable GetList(object tableName, string where)
        {
            // tableName is written into the text through its ToString, so a database-qualified
            // name such as db..T works as is.
            return Query(connectionString, "select * from " + tableName + " " + Where(where));
        }

        /// <summary>A scalar with positional parameters @0, @1, ... as int.</summary>
        public static int GetsingleByInt(string dbName, string sql, params object[] args)
        {
            // The args become parameters @0, @1 and so on, by position. A null scalar gives 0.
            return Convert.ToInt32(GetSingle(dbName, sql, Ado.Positional(args)) ?? 0);
        }

        public static string GetsingleByString(string dbName, string sql, params object[] args)
        {
            return Convert.ToString(GetSingle(dbName, sql, Ado.Positional(args)));
        }

        public static int QueryInt(string dbName, string sql)
        {
            return Convert.ToInt32(GetSingle(dbName, sql) ?? 0);
        }

        /// <summary>A stored procedure with the named parameters and their values.</summary>
        public static DataTable QueryList(string dbName, string procName, string[] names, object[] values)
        {
            // One parameter is made for each name. Extra values beyond names.Length are ignored.
            SqlParameter[] p = new SqlParameter[names.Length];
            for (int i = 0; i < names.Length; i++)
                p[i] = new SqlParameter(names[i], values != null && i < values.Length ? values[i] : null);
            return RunProcedure(dbName, procName, p);
        }

        public static SqlParameter MakeInParam(string name, DbType type, int size, object value)
        {
            // Callers cast an SqlDbType to DbType: it is read back as the SqlDbType it was.
            SqlParameter p = new SqlParameter(name, (SqlDbType)(int)type, size);
            // A null value becomes DBNull.Value, so the parameter is sent as SQL NULL.
            p.Value = value ?? DBNull.Value;
            return p;
        }

        #endregion

        #region static: the default connection

        public static DataTableSet Query(string sql)
        {
            return Query(connectionString, sql);
        }

        public static int ExecuteSql(string sql, params SqlParameter[] cmdParms)
        {
            return ExecuteSql(connectionString, sql, cmdParms);
        }

        public static object GetSingle(string sql)
        {
            return GetSingle(connectionString, sql);
        }

        public static DataTableSet RunProcedure(string storedProcName, IDataParameter[] parameters)
        {
            return RunProcedure(connectionString, storedProcName, parameters);
        }

        /// <summary>An "exec" text: the procedure name followed by its arguments.</summary>
        public static DataTableSet RunProcedure(string storedProcName, string execText)
        {
            // execText is the whole command text and runs as plain text on the default connection,
            // so it must start with the procedure name.
            return Query(connectionString, execText);
        }

        public static DataTableSet ExecuteTable(CommandType commandType, string sql, params SqlParameter[] cmdParms)
        {
            return ExecuteDataSet(connectionString, commandType, sql, cmdParms);
        }

        public static bool Exists(CommandType commandType, string sql, params SqlParameter[] cmdParms)
        {
            // The result is read as a DataTable, which means only its first table is checked.
            DataTable dt = ExecuteDataSet(connectionString, commandType, sql, cmdParms);
            // The first cell of the first row decides the answer through IsTrue. No rows gives
            // false.
            return dt.Rows.Count > 0 && IsTrue(dt.Rows[0][0]);
        }

        /// <summary>The database of the current thread's later DBQuery calls.</summary>
        public static void FillDbName(string dbName)
        {
            // The value is stored only for the calling thread. Other threads keep their own value
            // or null.
            _currentDbName = dbName;
        }

        public static DataTable DBQuery(string sql)
        {
            // If this thread has no database name set, the query runs on the default connection.
            return Query(_currentDbName ?? connectionString, sql);
        }

        #endregion

        #region static: on a helper or a DbContext

        public static DataTableSet Query(DbContext context, string sql)
        {
            return context.ExecuteDataSet(sql);
        }

        public static DataTableSet Query(string sql, object param, DbContext context, CommandType commandType)
        {
            return context.ExecuteDataSet(sql, param, null, null, commandType);
        }

        public static DataTableSet QueryDataSet(DbContext context, string sql, object param = null, object transaction = null, object commandTimeout = null, CommandType? commandType = null)
        {
            return context.ExecuteDataSet(sql, param, transaction, commandTimeout, commandType);
        }

        public static DataTableSet Query(string sql, SqlParameter[] cmdParms, DbContext context)
        {
            return context.ExecuteDataSet(sql, cmdParms);
        }

        public static DataTableSet Query(string sql, SqlParameter[] cmdParms, string dbName)
        {
            return Query(dbName, sql, cmdParms);
        }

        public static object GetSingle(string sql, SqlParameter[] cmdParms, DbContext context)
        {
            return context.ExecuteSingle<object>(sql, cmdParms);
        }

        public static object GetSingle(DbContext context, string sql)
        {
            return context.ExecuteSingle<object>(sql);
        }

        /// <summary>Column index of the first row (null when there is no row).</summary>
        public static object GetSingle(DbContext context, string sql, int index)
        {
            // index counts from 0. The query runs through the context, so it uses that context's
            // connection and transaction.
            DataTable dt = context.ExecuteDataTable(sql);
            return dt.Rows.Count > 0 ? dt.Rows[0][index] : null;
        }

        public static int ExecuteSql(DbContext context, string sql, object param = null)
        {
            return context.ExecuteNonQuery(sql, param);
        }

        public static int Execute(DbContext context, string sql, object param = null)
        {
            return context.ExecuteNonQuery(sql, param);
        }

        public static DataTable ExecuteDataTable(DbContext context, string sql, object param = null, object transaction = null, object commandTimeout = null, CommandType? commandType = null)
        {
            return context.ExecuteDataTable(sql, param, transaction, commandTimeout, commandType);
        }

        public static DataTable GetDataTable(DbContext context, string sql, object param = null, object transaction = null, object commandTimeout = null, CommandType? commandType = null)
        {
            return context.ExecuteDataTable(sql, param, transaction, commandTimeout, commandType);
        }

        public static DataTable DataTable(DbContext context, string sql, object param = null, object transaction = null, object commandTimeout = null, CommandType? commandType = null)
        {
            return context.ExecuteDataTable(sql, param, transaction, commandTimeout, commandType);
        }

        public static DataTable RunProcedure(DbContext context, string sql, object param, object transaction, object commandTimeout, CommandType commandType)
        {
            return context.ExecuteDataTable(sql, param, transaction, commandTimeout, commandType);
        }

        /// <summary>A query on dbName for an owner object (controller, interface).</summary>
        public static DataTable GetDataTable(object owner, string sql, object param, string dbName)
        {
            // dbName is turned into a connection by Ado.Sql. A param that is not IEnumerable is
            // passed as null.
            using (SqlConnection conn = Ado.Sql(dbName))
                return Ado.Table(conn, sql, param as IEnumerable);
        }

        public static DataTableSet Query(DbHelperSQL helper, string sql, params SqlParameter[] cmdParms)
        {
            return Query(helper.Connection, sql, cmdParms);
        }

        public static DataTable Query(DbHelperSQL helper, string sql, DataTable table)
        {
            // Same fill-and-return as the connStr form, but on the helper's connection.
            return Ado.Fill(table, Query(helper.Connection, sql));
        }

        public static object GetSingle(DbHelperSQL helper, string sql)
        {
            return GetSingle(helper.Connection, sql);
        }

        /// <summary>The rows the statement returns.</summary>
        public static DataTableSet ExecuteSql(DbHelperSQL helper, string sql)
        {
            // The statement is run as a query, so the caller gets its rows, not a count of
            // affected rows.
            return Query(helper.Connection, sql);
        }

        public static DataTableSet SeekCtrl(DbHelperSQL helper, string sql, SqlParameter[] cmdParms)
        {
            return Query(helper.Connection, sql, cmdParms);
        }

        /// <summary>A stored procedure with positional arguments (@p0, @p1, ...).</summary>
        public static DataTableSet RunProcedure(DbHelperSQL helper, string procName, object[] args, string tableName = null)
        {
            // ExecText builds the exec text for procName. Positional names the arguments @p0, @p1
            // and so on, in the same order.
            return Query(helper.Connection, Ado.ExecText(procName, args), Ado.Positional(args, "@p"));
        }

        #endregion

        #region static: connection strings and helpers for a database

        public static string GetConnectionString()
        {
            return connectionString;
        }

        public static string GetConnectionString(string dbName)
        {
            // Accepts either a database name or a connection string, like the single-string
            // constructor. The aliases below all return this result.
            return DbConnectionProvider.Resolve(dbName);
        }

        public static string GetDefaultConstr() { return connectionString; }

        public static string GetSqlStringByDBName(string dbName) { return GetConnectionString(dbName); }

        public static string CreateSqlParameter(string dbName) { return GetConnectionString(dbName); }

        public static string notOrmConnectionString(string dbName) { return GetConnectionString(dbName); }

        public static string GetConnSting(string dbName) { return GetConnectionString(dbName); }

        public static string GetCon(string dbName) { return GetConnectionString(dbName); }

        public static string ERPSqlConnction(string dbName) { return GetConnectionString(dbName); }

        public static string GetDBConnectionString(string dbName) { return GetConnectionString(dbName); }

        /// <summary>
        /// Same rules as Bind: if connStr is not a string, only dbName is used.
        /// </summary>
        public static string GetAttachConn(object connStr, string dbName) { return Bind(connStr, dbName); }

        public static DbHelperSQL GetHelper(string dbName) { return new DbHelperSQL(dbName); }

        public static DbHelperSQL GetHelper(string connStr, string dbName) { return new DbHelperSQL(connStr, dbName); }

        /// <summary>
        /// The bound string goes to the single-string constructor, so DBName stays null here,
        /// unlike GetHelper(connStr, dbName), which sets it.
        /// </summary>
        public static DbHelperSQL Create(object connStr, string dbName) { return new DbHelperSQL(Bind(connStr, dbName)); }

        public static DbHelperSQL GetDbHelperSQLForDBName(object connStr, string dbName) { return Create(connStr, dbName); }

        public static DbHelperSQL GetSQLHelper(object connStr, string dbName) { return Create(connStr, dbName); }

        public static DbHelperSQL CreateConnectionByDBName(object connStr, string dbName) { return Create(connStr, dbName); }

        /// <summary>
        /// A null connStr becomes "" before it is resolved.
        /// </summary>
        public static DbHelperSQL GetCon_sa(object connStr) { return new DbHelperSQL(Convert.ToString(connStr)); }

        public static DbHelperSQL ConnectifPa8Top(object dbName) { return new DbHelperSQL(Convert.ToString(dbName)); }

        public static DbHelperSQL Instance() { return new DbHelperSQL(); }

        public static DbHelperSQL Create() { return new DbHelperSQL(); }

        public static DbHelperSQL getInstance() { return new DbHelperSQL(); }

        public static DbHelperSQL getInstance(string dbName) { return new DbHelperSQL(dbName); }

        public static DbContext SetUpDbContext(object connStr, string dbName) { return new DbContext(Bind(connStr, dbName)); }

        /// <summary>
        /// The context is made from dbName alone.
        /// </summary>
        public static DbContext CreateDataBaseConnect(object version, string dbName) { return DbContext.Create(dbName); }

        /// <summary>The program's own SQL text by id (see Holders.StringResources).</summary>
        public static string GetSQLString(int id) { return Holders.StringResources.GetString(id); }

        #endregion

        #region static: SQL text

        public static StringBuilder CPSB() { return new StringBuilder(); }

        /// <summary>
        /// string.Format rules apply, so a literal brace in format must be doubled.
        /// </summary>
        public static string CreateSQlString(string format, params object[] args) { return string.Format(format, args); }

        /// <summary>strFL and "field like '%value%'".</summary>
        public static string GetSQLLike(string strFL, string field, string value)
        {
            // Only value is escaped. For example, O'Neil becomes like '%O''Neil%'. strFL and field
            // are inserted as written.
            return strFL + " and " + field + " like '%" + Esc(value) + "%'";
        }

        /// <summary>"field in ('id1','id2',...)" for a comma-separated id list.</summary>
        public static string GetSQLFilter(string kind, string ids, string field)
        {
            // A null ids list is treated as empty.
            List<string> list = new List<string>();
            foreach (string id in (ids ?? "").Split(','))
                if (id.Trim().Length > 0) list.Add("'" + Esc(id.Trim()) + "'");
            // With no ids left, the result is "1=1", so it can still follow an "and" in a larger
            // where clause.
            return list.Count == 0 ? "1=1" : field + " in (" + string.Join(",", list.ToArray()) + ")";
        }

        /// <summary>A scalar of a query on the default connection.</summary>
        public static object SqlDataReadToObj(string sql)
        {
            return GetSingle(connectionString, sql);
        }

        // The four below build product-specific SQL or reshape report data; that text is not in
        // this repository, so they refuse instead of guessing.

        public static string fromdb(string column)
        {
            throw new NotSupportedException("DbHelperSQL.fromdb: the SQL expression it builds is not in this repository.");
        }

        public static string GetVipBalanceOrSptRemainSqlString(string sTypeId, string Table)
        {
            throw new NotSupportedException("DbHelperSQL.GetVipBalanceOrSptRemainSqlString: the SQL it builds is not in this repository.");
        }

        public static DataTable GetOrgSubjBal(DbHelperSQL helper, string dbName, string mode)
        {
            throw new NotSupportedException("DbHelperSQL.GetOrgSubjBal: the balance query it runs is not in this repository.");
        }

        public static DataTable ConvertToColumns(DataTable table, int layout)
        {
            throw new NotSupportedException("DbHelperSQL.ConvertToColumns: the column layout it applies is not in this repository.");
        }

        #endregion

        #region instance

        /// <summary>
        /// Each of these four returns a new helper for dbName, built from this helper's connection
        /// through Bind. This helper is not changed.
        /// </summary>
        public DbHelperSQL DbNames(string dbName) { return new DbHelperSQL(Connection, dbName); }

        public DbHelperSQL UseDatabase(string dbName) { return new DbHelperSQL(Connection, dbName); }

        public DbHelperSQL GetDbHelper(string dbName) { return new DbHelperSQL(Connection, dbName); }

        public DbHelperSQL StrCon(string dbName) { return new DbHelperSQL(Connection, dbName); }

        /// <summary>
        /// The same instance comes back unchanged, and pageInfo is not read.
        /// </summary>
        public DbHelperSQL UseParameter(object pageInfo) { return this; }

        public string CreateConnection() { return Connection; }

        /// <summary>An open context on this helper's database (dispose it).</summary>
        public DbContext Open()
        {
            // The caller owns the context and must dispose it. It comes back already open.
            DbContext db = new DbContext(Connection);
            db.Open();
            return db;
        }

        public DataTableSet ExecuteDataSet(string sql) { return Query(Connection, sql); }

        public DataTableSet QueryDataSet(string sql, params SqlParameter[] cmdParms) { return Query(Connection, sql, cmdParms); }

        /// <summary>A stored procedure (timeout in seconds).</summary>
        public DataTable QuerySp(string procName, SqlParameter[] cmdParms, int commandTimeout)
        {
            // The connection is disposed when the using block ends, including when ExecuteReader
            // throws.
            using (SqlConnection conn = Ado.Sql(Connection))
            {
                // The procedure parameters and timeout are applied when the command is built. The
                // connection is opened afterwards, inside the try.
                SqlCommand cmd = (SqlCommand)Ado.Command(conn, null, procName, CommandType.StoredProcedure, cmdParms, commandTimeout);
                try
                {
                    conn.Open();
                    using (IDataReader r = cmd.ExecuteReader()) return DataTableSet.Load(r);
                }
                finally
                {
                    // Clearing the parameters frees the caller's SqlParameter objects from this
                    // command's collection, so they can be added to another command. A
                    // SqlParameter can belong to only one collection at a time.
                    cmd.Parameters.Clear();
                }
            }
        }

        public DataTableSet ExecuteDataset(string sql) { return Query(Connection, sql); }

        public DataTableSet GetDataSet(string sql, SqlParameter[] cmdParms) { return Query(Connection, sql, cmdParms); }

        public DataTableSet QueryTable(string sql) { return Query(Connection, sql); }

        public DataTable Query_DataTable(string sql) { return Query(Connection, sql); }

        public DataRow QueryDataRow(string sql)
        {
            DataTable dt = Query(Connection, sql);
            // Returns null when the query gives no row.
            return dt.Rows.Count > 0 ? dt.Rows[0] : null;
        }

        public int ExecuteNonQuery(string sql) { return ExecuteSql(Connection, sql); }

        public object ExecuteScalar(string sql) { return GetSingle(Connection, sql); }

        /// <summary>The query's rows, one page of them when isPage (pageIndex 1-based).</summary>
        public DataTable QueryDataTable(string sql, int pageIndex, int pageSize, bool isPage)
        {
            int total;
            // The total row count is worked out but thrown away.
            return GetDataWithPagination(sql, pageIndex, pageSize, isPage, out total);
        }

        public DataTable ExecuteDataTable(string sql, List<System.Data.Common.DbParameter> parameters) { return Ado.Set(Connection, sql, parameters); }

        /// <summary>
        /// The query's rows, one page of them when pageInfo asks for it (IsPage, PageIndex
        /// 1-based, PageSize; see Ado.Page).
        /// </summary>
        public DataTable ExecutePageTable(string sql, List<System.Data.Common.DbParameter> parameters, Dictionary<string, object> pageInfo)
        {
            // The whole result is loaded first, and Ado.Page then applies the paging settings to
            // it.
            return Ado.Page(ExecuteDataTable(sql, parameters), pageInfo);
        }

        public int ExcuteBySql(string sql) { return ExecuteSql(Connection, sql); }

        /// <summary>
        /// Each of these three returns the scalar as an int, with null read as 0.
        /// </summary>
        public int ExecuteScalars(string sql) { return Convert.ToInt32(GetSingle(Connection, sql) ?? 0); }

        public int CountBySql(string sql) { return Convert.ToInt32(GetSingle(Connection, sql) ?? 0); }

        public int GetCount(string sql) { return Convert.ToInt32(GetSingle(Connection, sql) ?? 0); }

        /// <summary>Column index of the first row, as text ("" when there is no row).</summary>
        public string GetSingleString(string sql, int index)
        {
            DataTable dt = Query(Connection, sql);
            // When there is no row the result is "". A null cell becomes "" through
            // Convert.ToString as well.
            return dt.Rows.Count > 0 ? Convert.ToString(dt.Rows[0][index]) : "";
        }

        public string GetString(string sql, int index) { return GetSingleString(sql, index); }

        /// <summary>One statement in a transaction.</summary>
        public int ExecuteSqlTran(string sql) { return ExecuteSqlTran(Connection, new List<string> { sql }); }

        /// <summary>Stores image as the @fs parameter of the statement.</summary>
        public int ExecuteSqlInsertImg(string sql, byte[] image)
        {
            SqlParameter p = new SqlParameter("@fs", SqlDbType.Image);
            // A null image is stored as SQL NULL. The statement must refer to @fs.
            p.Value = (object)image ?? DBNull.Value;
            return ExecuteSql(Connection, sql, p);
        }

        /// <summary>Fills table with the query's rows (parameters from the dictionary) and returns it.</summary>
        public DataTable ExecuteSqlForDataTable(string sql, DataTable table, Dictionary<string, object> parameters)
        {
            // Only dictionary keys that appear in the SQL become parameters. The connection is
            // disposed after the fill.
            using (SqlConnection conn = Ado.Sql(Connection))
                return Ado.Fill(table, Ado.DataSet(conn, sql, Ado.Named(parameters, sql)));
        }

        public DataTable ProcedureQuery(string sql, DataTable table, Dictionary<string, object> parameters)
        {
            return ExecuteSqlForDataTable(sql, table, parameters);
        }

        public DataTable FillDataTable(string sql, DataTable table, Dictionary<string, object> parameters)
        {
            return ExecuteSqlForDataTable(sql, table, parameters);
        }

        /// <summary>A stored procedure with positional arguments.</summary>
        public DataTableSet ExecProcII(string procName, string[] args)
        {
            // The string args are bound by position as @p0, @p1 and so on.
            return Query(Connection, Ado.ExecText(procName, args), Ado.Positional(args, "@p"));
        }

        /// <summary>The query's rows, one page of them when isPage (pageIndex 1-based).</summary>
        public DataTable GetDataWithPagination(string sql, int pageIndex, int pageSize, bool isPage, out int totalRows)
        {
            DataTable all = Query(Connection, sql);
            // totalRows counts every row, even when only one page is returned.
            totalRows = all.Rows.Count;
            // Page handles the bounds. A pageSize of 0 or less returns every row.
            return isPage ? Page(all, pageIndex, pageSize) : all;
        }

        /// <summary>A column list.</summary>
        public string StringConvert(string[] columns) { return string.Join(",", columns); }

        /// <summary>Paging SQL from {table, fields, order by, page (1-based), page size}.</summary>
        public string GetSqlServerPagingSQL(string[] parm)
        {
            // parm must have at least five items, and items 3 and 4 must parse as int.
            int page = Convert.ToInt32(parm[3]), size = Convert.ToInt32(parm[4]);
            // For example, page 3 with size 20 selects RowNumber 41 to 60. The table, fields and
            // order by items are inserted as written.
            return string.Format("select * from (select row_number() over (order by {2}) as RowNumber, {1} from {0}) T where RowNumber between {3} and {4} order by RowNumber",
                parm[0], parm[1], parm[2], (page - 1) * size + 1, page * size);
        }

        #endregion

        #region helpers

        private static bool IsTrue(object o)
        {
            int n;
            // Text that does not parse as an int, such as "abc", counts as true. Only null or a
            // value whose text is an int 0 counts as false.
            return o != null && (!int.TryParse(o.ToString(), out n) || n != 0);
        }

        private static string Where(string where)
        {
            string w = (where ?? "").Trim();
            // "" stays "", "a=1" becomes "where a=1", and "WHERE a=1" is kept as it is.
            return w.Length == 0 || w.StartsWith("where", StringComparison.OrdinalIgnoreCase) ? w : "where " + w;
        }

        private static string Esc(string value)
        {
            // Null becomes "", and each single quote is doubled so the value stays inside a SQL
            // string literal.
            return (value ?? "").Replace("'", "''");
        }

        private static DataTable Page(DataTable all, int page, int size)
        {
            // A size of 0 or less returns the same table object, not a copy.
            if (size <= 0) return all;
            // Clone copies only the columns and constraints. ImportRow then copies the chosen rows
            // into the new table.
            DataTable part = all.Clone();
            // A page below 1 is treated as page 1. For example, page 2 with size 10 starts at row
            // index 10.
            int start = Math.Max(page - 1, 0) * size;
            // The loop stops at the last row, so page 2 with size 10 on 15 rows gives 5 rows. A
            // page past the end gives an empty table.
            for (int i = start; i < all.Rows.Count && i < start + size; i++) part.ImportRow(all.Rows[i]);
            return part;
        }

        #endregion
    }
}
