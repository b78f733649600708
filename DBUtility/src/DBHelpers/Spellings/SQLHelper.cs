/*
 * Extends SqlHelper with extra call forms that forward to Ado (Set, Exec, Value), to the inherited
 * GetConnectionString, or to a DbContext, so connection arguments are resolved the same way as in
 * the base class. The constructors only pass a connection string or database name on to the base
 * constructors, and the class keeps no state of its own.
 */
using System.Data;
using System.Data.SqlClient;

namespace DBUtility
{
    /// <summary>Another spelling of SqlHelper: the same helpers, plus the forms only its callers use.</summary>
    public class SQLHelper : SqlHelper
    {
        /// <summary>SQLHelper.SqlServerHelper.X(...): the same helpers.</summary>
        public class SqlServerHelper : SqlHelper
        {
        }

        /// <summary>The ERP system-database prefix of its procedures (appSettings "erpsys").</summary>
        public static string erpsys
        {
            // A missing setting gives "" instead of null, so the prefix can be joined into a
            // procedure name without a null check.
            get { return DbConnectionProvider.Setting("erpsys") ?? ""; }
        }

        public SQLHelper()
        {
        }

        /// <summary>
        /// Resolving the string is left to the SqlHelper constructor.
        /// </summary>
        public SQLHelper(string connStrOrDbName)
            : base(connStrOrDbName)
        {
        }

        /// <summary>
        /// Creates a new helper on the default connection on every call, rather than returning the
        /// shared Instance.
        /// </summary>
        public static SQLHelper GetInstance() { return new SQLHelper(); }

        public static DataTable QueryDataTable(string dbName, string sql) { return Ado.Set(dbName, sql); }

        public static string ConnOfDisSrv(string dbName) { return GetConnectionString(dbName); }

        public static string CreateSqlStringBuilder(string dbName) { return GetConnectionString(dbName); }

        /// <summary>
        /// The method has the same name as the type, so the type is written as DBUtility.DbContext
        /// to bind to the class rather than to this method.
        /// </summary>
        public static DBUtility.DbContext DbContext(object connection, object context)
        {
            return new DBUtility.DbContext(connection, context);
        }

        public static int ExcuteNonquery(object conn, string sql) { return Ado.Exec(conn, sql); }

        public static int SqlOptionData(object conn, string sql) { return Ado.Exec(conn, sql); }

        /// <summary>
        /// The command type comes before the SQL text, the reverse of GetDataTableOtherDB below;
        /// both reach the same Ado calls.
        /// </summary>
        public static DataTable ExecteDataTable(object conn, CommandType commandType, string sql, params SqlParameter[] cmdParms)
        {
            return Ado.Set(conn, sql, cmdParms, commandType);
        }

        public static int ExecteNoneQuery(object conn, CommandType commandType, string sql, params SqlParameter[] cmdParms)
        {
            return Ado.Exec(conn, sql, cmdParms, commandType);
        }

        public static object ExecteScalar(object conn, CommandType commandType, string sql, params SqlParameter[] cmdParms)
        {
            return Ado.Value(conn, sql, cmdParms, commandType);
        }

        /// <summary>The first table of the query on a context.</summary>
        public static DataTable ExecuteDataset(DBUtility.DbContext context, string sql)
        {
            // Only sql reaches the context, so the context's other optional arguments keep their
            // defaults.
            return context.ExecuteDataTable(sql);
        }

        public static DataTableSet ExecuteDataTables(DBUtility.DbContext context, string sql, object param = null)
        {
            return context.ExecuteDataSet(sql, param);
        }

        public static int ExecuteSqlOtherDB(string dbName, string sql) { return Ado.Exec(dbName, sql); }

        public static int GetIntOtherDB(string dbName, string sql) { return Ado.Exec(dbName, sql); }

        public static DataTable GetDataTableOtherDB(string dbName, string sql, CommandType commandType)
        {
            // The parameter list is null, so these forms carry no parameters, and dbName is
            // resolved by Ado as a connection argument.
            return Ado.Set(dbName, sql, null, commandType);
        }

        public static object GetSingleOtherDB(string dbName, string sql, CommandType commandType)
        {
            return Ado.Value(dbName, sql, null, commandType);
        }

        /// <summary>The statement to run for a method (paging is not added here).</summary>
        public static string GetSql(string methodName, string sql, string paging) { return sql; }
    }
}
