/*
 * Central SQL Server helper in which nearly every static form forwards to Ado. Set returns rows,
 * Exec a row count, Value a single value, Fill copies into a caller's table and Tran runs a
 * transaction. The forms differ only in argument order, in whether a CommandType is passed, and in
 * whether parameters arrive as arrays or as a dictionary turned into @parameters. Instances carry
 * a resolved connection string in Connection, set by the constructors or SetConnection and read by
 * the instance methods. The class also builds SQL text: quoted values, "use [db]" prefixes, and
 * templates read through DbConnectionProvider.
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
    /// SQL Server helper in the (connection, CommandType, text, parameters) style. The connection
    /// argument may be a connection string, a database name, a DbContext, a SqlConnection or
    /// SqlTransaction (see Ado.Of). Spellings of the same helper (SQLHelper, ...) derive from it.
    /// Instance forms whose parameter lists equal a static form's are in SqlHelperExtensions.
    /// </summary>
    public partial class SqlHelper
    {
        /// <summary>The default connection (appSettings "ConnectionString").</summary>
        public static string ConnectionString
        {
            // Read from the provider on each access; this class caches no connection string of its
            // own.
            get { return DbConnectionProvider.DefaultConnection; }
        }

        /// <summary>Named connections (Web.config key of the same name, else the default connection).</summary>
        public static string connectionStringERP
        {
            // Named falls back to the default connection when the key is missing, so a missing key
            // points at the default database instead of failing.
            get { return Named("connectionStringERP"); }
        }

        public static string ERPConstr
        {
            get { return Named("ERPConstr"); }
        }

        public static string LocalSqlServer
        {
            get { return Named("LocalSqlServer"); }
        }

        public static string VSolneVikLocalDB
        {
            get { return Named("VSolneVikLocalDB"); }
        }

        /// <summary>The API procedure name (appSettings "proc_CURD").</summary>
        public static string proc_CURD
        {
            // Read with DbConnectionProvider.Text, not through Named, so the default-connection
            // fallback does not apply here.
            get { return DbConnectionProvider.Text("proc_CURD"); }
        }

        /// <summary>A shared helper on the default connection.</summary>
        public static readonly SqlHelper Instance = new SqlHelper();

        /// <summary>
        /// Helps is the same object as Instance, not a copy. Its Connection is taken from the
        /// default at type initialisation but stays settable, so a change made through either name
        /// is seen through both.
        /// </summary>
        public static readonly SqlHelper Helps = Instance;

        /// <summary>The connection string of an instance.</summary>
        public string Connection { get; set; }

        public object Context { get; set; }

        public SqlHelper()
        {
            // Taken at construction time as a string, so a later change in the provider's default
            // does not reach an existing helper.
            Connection = DbConnectionProvider.DefaultConnection;
        }

        public SqlHelper(string connStrOrDbName)
        {
            // Resolve accepts a connection string or a database name and the resolved string is
            // stored, so the instance methods later pass Connection straight to Ado.
            Connection = DbConnectionProvider.Resolve(connStrOrDbName);
        }

        public SqlHelper(string connStrOrDbName, object context)
            : this(connStrOrDbName)
        {
            // The chained constructor resolves the connection first; the context is only stored
            // alongside it.
            Context = context;
        }

        protected static string Named(string key)
        {
            // A missing setting (null) falls back to the default connection; an empty setting is
            // kept as it is, since ?? tests only for null.
            return DbConnectionProvider.Setting(key) ?? DbConnectionProvider.DefaultConnection;
        }

        #region connection strings for a database

        /// <summary>
        /// The string-returning aliases below all end here in DbConnectionProvider.Resolve, except
        /// GetSqlString.
        /// </summary>
        public static string GetConnectionString(string dbName) { return DbConnectionProvider.Resolve(dbName); }

        public static string getConnectionString(string dbName) { return GetConnectionString(dbName); }

        public static string ConnectionStringLocalTransaction(string dbName) { return GetConnectionString(dbName); }

        public static string ConnectionStringLocalTransaction(string dbName, object account) { return GetConnectionString(dbName); }

        public static string CreateConn(string dbName) { return GetConnectionString(dbName); }

        public static string CreateConnectionByDBName(string dbName) { return GetConnectionString(dbName); }

        public static string GetConnectionStringByDBName(string dbName) { return GetConnectionString(dbName); }

        public static string GetConnectionStringEZP(string dbName) { return GetConnectionString(dbName); }

        public static string GetPublicConnection(string dbName) { return GetConnectionString(dbName); }

        public static string getdefaultconnection(string dbName) { return GetConnectionString(dbName); }

        /// <summary>
        /// Hands both the connection and the database name to DbHelperSQL.Bind instead of resolving
        /// the name alone.
        /// </summary>
        public static string GetSqlString(object connStr, string dbName) { return DbHelperSQL.Bind(connStr, dbName); }

        /// <summary>The default connection (for GetConnection().GetDatabase(db)...).</summary>
        public static SqlHelper GetConnection() { return Instance; }

        /// <summary>
        /// Shares its name with GetConnection(), but returns the resolved connection string, not a
        /// helper.
        /// </summary>
        public static string GetConnection(string dbName) { return GetConnectionString(dbName); }

        #endregion

        #region (connection, [CommandType,] text, parameters)

        /// <summary>
        /// The forms in this region differ only in argument order and shape; each passes conn
        /// unresolved to Ado, which accepts any of the kinds listed on the class.
        /// </summary>
        public static DataTable ExecuteDataTable(object conn, CommandType commandType, string sql, params SqlParameter[] cmdParms)
        {
            return Ado.Set(conn, sql, cmdParms, commandType);
        }

        /// <summary>
        /// With no CommandType argument, the command type is whatever Ado.Set uses by default.
        /// </summary>
        public static DataTable ExecuteDataTable(object conn, string sql, params SqlParameter[] cmdParms)
        {
            return Ado.Set(conn, sql, cmdParms);
        }

        /// <summary>
        /// The query runs first, and Ado.Fill then puts the result into the caller's table; Fill's
        /// return value is passed back.
        /// </summary>
        public static DataTable ExecuteDataTable(object conn, string sql, IDataParameter[] cmdParms, DataTable table)
        {
            return Ado.Fill(table, Ado.Set(conn, sql, cmdParms));
        }

        public static DataTable ExecuteDataTable(object conn, string sql, DataTable table)
        {
            return Ado.Fill(table, Ado.Set(conn, sql));
        }

        /// <summary>
        /// The dictionary comes before the SQL text here; Ado.Named pairs the two to build the
        /// parameter list.
        /// </summary>
        public static DataTable ExecuteDataTable(object conn, CommandType commandType, Dictionary<string, object> parameters, string sql)
        {
            return Ado.Set(conn, sql, Ado.Named(parameters, sql), commandType);
        }

        public static DataTableSet ExecuteDataset(object conn, CommandType commandType, string sql, params SqlParameter[] cmdParms)
        {
            return Ado.Set(conn, sql, cmdParms, commandType);
        }

        public static DataTableSet ExecuteDataset(object conn, string sql, params SqlParameter[] cmdParms)
        {
            return Ado.Set(conn, sql, cmdParms);
        }

        public static int ExecuteNonQuery(object conn, CommandType commandType, string sql, params SqlParameter[] cmdParms)
        {
            return Ado.Exec(conn, sql, cmdParms, commandType);
        }

        /// <summary>
        /// cmdParms is an optional array rather than params, so extra parameters must be passed
        /// together as one array.
        /// </summary>
        public static int ExecuteNonQuery(object conn, string sql, SqlParameter[] cmdParms = null)
        {
            return Ado.Exec(conn, sql, cmdParms);
        }

        public static object ExecuteScalar(object conn, CommandType commandType, string sql, params SqlParameter[] cmdParms)
        {
            return Ado.Value(conn, sql, cmdParms, commandType);
        }

        public static object ExecuteScalar(object conn, string sql, params SqlParameter[] cmdParms)
        {
            return Ado.Value(conn, sql, cmdParms);
        }

        public static DataTableSet Query(object conn, string sql, params SqlParameter[] cmdParms)
        {
            return Ado.Set(conn, sql, cmdParms);
        }

        public static int ExecuteSql(object conn, string sql, params SqlParameter[] cmdParms)
        {
            return Ado.Exec(conn, sql, cmdParms);
        }

        public static object GetSingle(object conn, string sql, params SqlParameter[] cmdParms)
        {
            return Ado.Value(conn, sql, cmdParms);
        }

        public static object GetSingle(object conn, CommandType commandType, string sql, params SqlParameter[] cmdParms)
        {
            return Ado.Value(conn, sql, cmdParms, commandType);
        }

        public static bool Exists(object conn, string sql, params IDataParameter[] cmdParms)
        {
            object o = Ado.Value(conn, sql, cmdParms);
            int n;
            // A null result (no value) is false. A result that parses as an integer counts only
            // when non-zero, so 0 gives false and 5 gives true, while a non-integer result such as
            // "x" counts as found.
            return o != null && (!int.TryParse(o.ToString(), out n) || n != 0);
        }

        /// <summary>
        /// Named parameters come from the dictionary matched against sql, then the result is copied
        /// into table by Ado.Fill.
        /// </summary>
        public static DataTable GetDataTable(object conn, string sql, DataTable table, Dictionary<string, object> parameters)
        {
            return Ado.Fill(table, Ado.Set(conn, sql, Ado.Named(parameters, sql)));
        }

        public static DataTable GetDataTable(object conn, CommandType commandType, string sql, params SqlParameter[] cmdParms)
        {
            return Ado.Set(conn, sql, cmdParms, commandType);
        }

        public static DataTableSet GetDataSet(object conn, string sql)
        {
            return Ado.Set(conn, sql);
        }

        /// <summary>
        /// ExecuteTable, ExecuteQuery and the ExecuteNonquery, executeSql and ExecSqlDt spellings
        /// below are aliases that make the same Ado calls as the forms above.
        /// </summary>
        public static DataTable ExecuteTable(object conn, CommandType commandType, string sql, params SqlParameter[] cmdParms)
        {
            return Ado.Set(conn, sql, cmdParms, commandType);
        }

        public static DataTableSet ExecuteQuery(object conn, CommandType commandType, string sql, params SqlParameter[] cmdParms)
        {
            return Ado.Set(conn, sql, cmdParms, commandType);
        }

        public static int ExecuteNonquery(object conn, CommandType commandType, string sql, params SqlParameter[] cmdParms)
        {
            return Ado.Exec(conn, sql, cmdParms, commandType);
        }

        public static int ExecuteNonquery(object conn, string sql, params SqlParameter[] cmdParms)
        {
            return Ado.Exec(conn, sql, cmdParms);
        }

        public static int ExecuteNonqueryNum(object conn, CommandType commandType, string sql, params SqlParameter[] cmdParms)
        {
            return Ado.Exec(conn, sql, cmdParms, commandType);
        }

        public static int ExecuteNonQueryForEasy(object conn, CommandType commandType, string sql, params SqlParameter[] cmdParms)
        {
            return Ado.Exec(conn, sql, cmdParms, commandType);
        }

        public static int executeSql(object conn, string sql, params SqlParameter[] cmdParms)
        {
            return Ado.Exec(conn, sql, cmdParms);
        }

        public static DataTable ExecSqlDt(object conn, string sql, params SqlParameter[] cmdParms)
        {
            return Ado.Set(conn, sql, cmdParms);
        }

        /// <summary>
        /// Same flow as ExecuteDataTable(conn, sql, table).
        /// </summary>
        public static DataTable ExecuteDataFill(object conn, string sql, DataTable table)
        {
            return Ado.Fill(table, Ado.Set(conn, sql));
        }

        /// <summary>
        /// The query runs unchanged; nothing is added to it here.
        /// </summary>
        public static DataTable ExecuteDataTableIIOrTop(object conn, string sql)
        {
            return Ado.Set(conn, sql);
        }

        public static object ExecuteScalarIIOrTop(object conn, string sql)
        {
            return Ado.Value(conn, sql);
        }

        /// <summary>A stored procedure.</summary>
        public static DataTable ExecuteSpDataTable(object conn, string procName, params SqlParameter[] cmdParms)
        {
            // procName is the procedure's name, run with CommandType.StoredProcedure; the
            // parameters are passed as given.
            return Ado.Set(conn, procName, cmdParms, CommandType.StoredProcedure);
        }

        /// <summary>A stored procedure with the dictionary's entries as its parameters, into table.</summary>
        public static DataTable ExecuteDataTableSP(object conn, string procName, DataTable table, Dictionary<string, object> parameters)
        {
            List<SqlParameter> list = new List<SqlParameter>();
            // A null dictionary gives a call with no parameters. Keys without a leading @ get one,
            // and null values become DBNull.Value, so {"id": 5, "@name": null} becomes @id = 5 and
            // @name = DBNull.
            if (parameters != null)
                foreach (KeyValuePair<string, object> e in parameters)
                    list.Add(new SqlParameter(e.Key.StartsWith("@") ? e.Key : "@" + e.Key, e.Value ?? DBNull.Value));
            return Ado.Fill(table, Ado.Set(conn, procName, list, CommandType.StoredProcedure));
        }

        public static DataTable ExecuteDataTableSP(DataTable table)
        {
            // Runs nothing and returns the same table instance it was given.
            return table;
        }

        public static DataTable ExecProcedureBySearch(object conn, string sql, DataTable table, Dictionary<string, object> parameters)
        {
            // Delegates to GetDataTable with a dictionary, so Ado.Named builds the parameters from
            // the dictionary and sql.
            return GetDataTable(conn, sql, table, parameters);
        }

        /// <summary>Column index of the first row as text ("" when there is no row).</summary>
        public static string GetString(object conn, string sql, int index)
        {
            DataTable dt = Ado.Set(conn, sql);
            // Only the first row is read. An index outside the columns throws from the row
            // indexer, and a NULL cell yields "" because DBNull converts to an empty string. No
            // row also yields "", so the caller cannot tell the two cases apart.
            return dt.Rows.Count > 0 ? Convert.ToString(dt.Rows[0][index]) : "";
        }

        public static string GetValue(object conn, string sql, int index)
        {
            // Alias of GetString.
            return GetString(conn, sql, index);
        }

        public static int ExecuteSqlTran(object conn, List<string> sqlList)
        {
            // Ado.Of may set prefix through ref; while it stays null, the statements run as
            // written.
            string prefix = null;
            // The using block disposes the resolved target after the transaction, whether Tran
            // returns or throws.
            using (Ado.Target t = Ado.Of(conn, ref prefix))
            {
                List<string> list = new List<string>();
                // With a prefix P, statements S1 and S2 run as P+S1 and P+S2 inside the one
                // transaction; sqlList must not be null or the foreach throws.
                foreach (string s in sqlList) list.Add(prefix == null ? s : prefix + s);
                // Returns the count Ado.Tran reports for the whole list.
                return Ado.Tran(t.Conn, list);
            }
        }

        /// <summary>One batch (text with its parameters) in a transaction on the default connection.</summary>
        public static int ExecuteSqlTran(string sql, IEnumerable<SqlParameter> cmdParms)
        {
            string text = sql;
            // text goes by ref so Ado.Of can rewrite it for the default connection before it
            // becomes the batch's single text-and-parameters pair.
            using (Ado.Target t = Ado.Of(null, ref text))
                return Ado.Tran(t.Conn, new[] { new KeyValuePair<string, IEnumerable>(text, cmdParms) });
        }

        #endregion

        #region the default connection

        public static DataTable ExecuteDataTable(string sql)
        {
            // A null connection argument selects the default connection in Ado.
            return Ado.Set(null, sql);
        }

        public static DataTable ExecuteDataTable(CommandType commandType, string sql, params SqlParameter[] cmdParms)
        {
            return Ado.Set(null, sql, cmdParms, commandType);
        }

        /// <summary>A batch on the default connection (it may begin with "use [db]").</summary>
        public static DataTable GetDataTable(string sql, CommandType commandType)
        {
            return Ado.Set(null, sql, null, commandType);
        }

        public static DataTable GetDataTable(string sql, CommandType commandType, string dbName)
        {
            // dbName takes the connection position, so it is resolved like any other connection
            // argument.
            return Ado.Set(dbName, sql, null, commandType);
        }

        public static DataTable GetDataTableDB(string sql, int commandTimeout, SqlParameter[] cmdParms)
        {
            return Ado.Set(null, sql, cmdParms);
        }

        #endregion

        #region on a DbContext

        public static DataTable ExecuteDataTable(DbContext context, string sql, object param = null, object transaction = null, object commandTimeout = null, CommandType? commandType = null)
        {
            // The DbContext forms pass every argument through unchanged; how the null defaults are
            // treated is left to the context.
            return context.ExecuteDataTable(sql, param, transaction, commandTimeout, commandType);
        }

        public static DataTable ExecuteTable(DbContext context, string sql, object param = null, object transaction = null, object commandTimeout = null, CommandType? commandType = null)
        {
            return context.ExecuteDataTable(sql, param, transaction, commandTimeout, commandType);
        }

        public static DataTable ExecuteQueryList(DbContext context, string sql, object param = null, object transaction = null, object commandTimeout = null, CommandType? commandType = null)
        {
            return context.ExecuteDataTable(sql, param, transaction, commandTimeout, commandType);
        }

        public static DataTable GetDataTableOutTime(DbContext context, string sql, object param = null, object transaction = null, object commandTimeout = null, CommandType? commandType = null)
        {
            return context.ExecuteDataTable(sql, param, transaction, commandTimeout, commandType);
        }

        public static DataTableSet ExecuteTables(DbContext context, string sql, object param = null, object transaction = null, object commandTimeout = null, CommandType? commandType = null)
        {
            return context.ExecuteDataSet(sql, param, transaction, commandTimeout, commandType);
        }

        public static DataTableSet ExecuteQueryTables(DbContext context, string sql, object param = null, object transaction = null, object commandTimeout = null, CommandType? commandType = null)
        {
            return context.ExecuteDataSet(sql, param, transaction, commandTimeout, commandType);
        }

        public static int ExecuteNonQuery(DbContext context, string sql, object param = null, object transaction = null, object commandTimeout = null, CommandType? commandType = null)
        {
            return context.ExecuteNonQuery(sql, param, transaction, commandTimeout, commandType);
        }

        public static int ExecuteNonQueryParamDb(DbContext context, string sql)
        {
            // Only the SQL is passed, so the context's other optional arguments keep their
            // defaults.
            return context.ExecuteNonQuery(sql);
        }

        public static DataTable GetDataSetFromParamDb(DbContext context, string sql)
        {
            return context.ExecuteDataTable(sql);
        }

        public static DataTable GetDataTable(DbContext context, string sql, object param = null, object transaction = null, object commandTimeout = null, CommandType? commandType = null)
        {
            return context.ExecuteDataTable(sql, param, transaction, commandTimeout, commandType);
        }

        public static DataTable GetDataTable(DbHelperSQL helper, string sql)
        {
            // Uses the helper's Connection value with DbHelperSQL's static Query, not an instance
            // call on the helper.
            return DbHelperSQL.Query(helper.Connection, sql);
        }

        #endregion

        #region SQL text

        /// <summary>"use [db]" in front of a batch on the default connection.</summary>
        public static string CreateSqlStringInit(string dbName)
        {
            // Closing brackets in the name are doubled so they cannot end the bracketed identifier
            // early: "a]b" gives "use [a]]b];" followed by CRLF, and null gives "use [];".
            return "use [" + (dbName ?? "").Replace("]", "]]") + "];\r\n";
        }

        public static string CreateSqlString(string sql) { return sql; }

        /// <summary>
        /// sql must not be null, since calling ToString on a null builder throws.
        /// </summary>
        public static string CreateSqlString(StringBuilder sql) { return sql.ToString(); }

        /// <summary>"select fields from table where".</summary>
        public static string CreateSqlString(string table, string where, string fields)
        {
            string w = (where ?? "").Trim();
            // A non-empty condition that starts with neither where nor order is put after "where
            // 1=1 ", so it should begin with "and": "and a=1" gives "where 1=1 and a=1".
            if (w.Length > 0 && !w.StartsWith("where", StringComparison.OrdinalIgnoreCase) && !w.StartsWith("order", StringComparison.OrdinalIgnoreCase))
                w = "where 1=1 " + w;
            // Table and fields are inserted as given; for ("t", "", "*") the result is "select *
            // from t " with a trailing space.
            return "select " + fields + " from " + table + " " + w;
        }

        /// <summary>The SQL with each {i} placeholder replaced by its value quoted as a string literal.</summary>
        public static string GetFinalSqlParameterEscape(string sql, object[] values)
        {
            // A null values array gives no arguments, so any {0} in sql then makes string.Format
            // throw FormatException.
            object[] quoted = new object[values == null ? 0 : values.Length];
            // Each value is quoted with its quotes doubled, and null becomes NULL: sql "where
            // a={0} and b={1}" with ("O'Neil", null) gives "where a='O''Neil' and b=NULL".
            for (int i = 0; i < quoted.Length; i++)
                quoted[i] = values[i] == null ? "NULL" : "'" + values[i].ToString().Replace("'", "''") + "'";
            return string.Format(sql, quoted);
        }

        /// <summary>string.Format with the values' quotes doubled.</summary>
        public static string StringRplace(string sql, object[] values)
        {
            object[] esc = new object[values == null ? 0 : values.Length];
            // Quotes are doubled but none are added, so the template must supply them, as in
            // "name='{0}'"; a null value becomes an empty string, not NULL.
            for (int i = 0; i < esc.Length; i++) esc[i] = values[i] == null ? "" : values[i].ToString().Replace("'", "''");
            return string.Format(sql, esc);
        }

        /// <summary>'a','b',... for an id list.</summary>
        public static string StringJoin(string[] values)
        {
            List<string> list = new List<string>();
            // A null array gives ""; null items become ''; ("a", "b'c") gives 'a','b''c'.
            foreach (string v in values ?? new string[0]) list.Add("'" + (v ?? "").Replace("'", "''") + "'");
            return string.Join(",", list.ToArray());
        }

        /// <summary>A SQL text kept in configuration under its name, with {0}, {1}... filled (quotes doubled).</summary>
        public static string GetPublicSQL(string name, params string[] args)
        {
            // The configured text is the format string, and each arg goes through StringRplace, so
            // quotes are doubled but not added.
            return StringRplace(DbConnectionProvider.Text(name), args);
        }

        /// <summary>The SQL with {0} = user id and {1} = company id, quoted.</summary>
        public static string GetFinalSql(string sql, object userId, object companyId)
        {
            // userId fills {0} and companyId fills {1}, each quoted as GetFinalSqlParameterEscape
            // does.
            return GetFinalSqlParameterEscape(sql, new[] { userId, companyId });
        }

        /// <summary>API statement templates kept in configuration under their names.</summary>
        public static string GetSelectAPIOptionStr(string name) { return DbConnectionProvider.Text(name); }

        /// <summary>
        /// Looks up the name with "_Update" appended, so "Orders" reads the setting
        /// "Orders_Update".
        /// </summary>
        public static string GetUpdateAPIOptionStr(string name) { return DbConnectionProvider.Text(name + "_Update"); }

        public static string GetSelectAPIStr() { return DbConnectionProvider.Text("GetSelectAPIStr"); }

        public static string GetUpdateAPIStr() { return DbConnectionProvider.Text("GetUpdateAPIStr"); }

        public static string GetUpdateWithOpenAPIStr() { return DbConnectionProvider.Text("GetUpdateWithOpenAPIStr"); }

        public static string GetDeleteAPIOptionStr() { return DbConnectionProvider.Text("GetDeleteAPIOptionStr"); }

        /// <summary>
        /// Returns an array of count null slots; a negative count makes the array creation throw
        /// OverflowException.
        /// </summary>
        public static object[] ExecuteObjs(int count) { return new object[count]; }

        // The two below look up the ERP's users and organisation; that SQL is not in this
        // repository, so they refuse instead of guessing.

        public static string GetUserId(object loginId, object dbName)
        {
            throw new NotSupportedException("SqlHelper.GetUserId: the user lookup it runs is not in this repository.");
        }

        public static string GetOUNameByLoginID(object owner, object loginId, object dbName, ref string topOuName)
        {
            throw new NotSupportedException("SqlHelper.GetOUNameByLoginID: the organisation lookup it runs is not in this repository.");
        }

        #endregion

        #region instance

        /// <summary>The default server's connection string ending in "Initial Catalog=", for appending a database name.</summary>
        public string GetConnsysPath()
        {
            SqlConnectionStringBuilder b = new SqlConnectionStringBuilder(Connection);
            // Removing the key first keeps the catalog from appearing twice: "Data
            // Source=s;Initial Catalog=db;User ID=u" ends as the builder's remaining keys followed
            // by ";Initial Catalog=", ready for a database name.
            b.Remove("Initial Catalog");
            return b.ConnectionString + ";Initial Catalog=";
        }

        public DataTable FillDataTable(string sql, DataTable table)
        {
            // Runs on this instance's Connection, then copies the result into table through
            // Ado.Fill.
            return Ado.Fill(table, Ado.Set(Connection, sql));
        }

        public SqlHelper SetConnection(string connStrOrDbName)
        {
            Connection = DbConnectionProvider.Resolve(connStrOrDbName);
            // Returns this for chaining; called on the shared Instance or Helps, the change
            // reaches every caller using them.
            return this;
        }

        /// <summary>A helper on the master database (appSettings "master").</summary>
        public SqlHelper GetMasterSqlHelper(string dbName)
        {
            return new SqlHelper(DbConnectionProvider.Default.GetMasterDbConnection());
        }

        /// <summary>
        /// The instance query forms run on Connection, the string fixed by the constructor or
        /// SetConnection.
        /// </summary>
        public DataTableSet ExecuteDataset(string sql) { return Ado.Set(Connection, sql); }

        public DataTableSet darSqlText(string sql) { return Ado.Set(Connection, sql); }

        public DataTable dtbExcsql(string sql) { return Ado.Set(Connection, sql); }

        /// <summary>
        /// Each of these three builds a new helper for the name; the current instance keeps its
        /// Connection.
        /// </summary>
        public SqlHelper GetDbHelper(object dbName) { return new SqlHelper(Convert.ToString(dbName)); }

        public SqlHelper GetDataBase(object dbName) { return new SqlHelper(Convert.ToString(dbName)); }

        public SqlHelper GetDatabase(object dbName) { return new SqlHelper(Convert.ToString(dbName)); }

        /// <summary>An open connection to dbName (the caller disposes it).</summary>
        public SqlConnection GetConOpen(string dbName)
        {
            SqlConnection conn = Ado.Sql(dbName);
            // Open is called here, so a connection failure surfaces as an exception from this
            // method.
            conn.Open();
            return conn;
        }

        public SqlConnection Open(string dbName) { return GetConOpen(dbName); }

        public DataTableSet ExecuteDataSet(string sql) { return Ado.Set(Connection, sql); }

        /// <summary>The statements in one transaction.</summary>
        public int ExecuteTransaction(List<string> sqlList) { return ExecuteSqlTran(Connection, sqlList); }

        #endregion
    }
}
