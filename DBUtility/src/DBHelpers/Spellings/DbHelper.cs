using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility
{
    /// <summary>
    /// A SQL Server helper bound to one database (see DbHelperFactory.GetDbHelper): a DbHelperSQL
    /// with the instance forms its callers use; its static members give connections and contexts
    /// by database or connection name.
    /// </summary>
    public class DbHelper : DbHelperSQL
    {
        public new string ConnectionString
        {
            get { return Connection; }
        }

        public DbHelper(string connStrOrDbName)
            : base(connStrOrDbName)
        {
        }

        /// <summary>connStr on the database context names (a database name), else connStr itself.</summary>
        public DbHelper(string connStr, object context)
            : base(Bind(connStr, context as string))
        {
        }

        #region static

        public static string GetConnectionString() { return DbConnectionProvider.DefaultConnection; }

        public static string GetConnDB(string dbName) { return DbConnectionProvider.Resolve(dbName); }

        public static string ChsToEn(object connStr, string dbName) { return DbHelperSQL.Bind(connStr, dbName); }

        /// <summary>A context on a named connection ("WLTMAIN", "Plat", ...) or database.</summary>
        public static DbContext Conn(string name, object user) { return DbContext.Create(name); }

        /// <summary>A context on the WltMaster database.</summary>
        public static DbContext WLTMAIN() { return DbConnectionProvider.Default.CreateWltMaster(); }

        public static DbContext CreateDbContext(object connStr, object context) { return new DbContext(connStr, context); }

        public static DbHelper GetInstance(object connStr, object context) { return new DbHelper(Convert.ToString(connStr), context); }

        /// <summary>A query on a context, or on a connection string / database name.</summary>
        public static DataTable ExecuteTable(object target, string sql, object param = null, object transaction = null, object commandTimeout = null, CommandType? commandType = null)
        {
            DbContext ctx = target as DbContext;
            if (ctx != null) return ctx.ExecuteDataTable(sql, param, transaction, commandTimeout, commandType);
            using (DbContext db = DbContext.Create(target))
                return db.ExecuteDataTable(sql, param, transaction, commandTimeout, commandType);
        }

        // The two below need data that is not in this repository (the current user's SPID
        // mapping, the row-selection template), so they refuse instead of guessing.

        public static object GetCurrentSPID(object user)
        {
            throw new NotSupportedException("DbHelper.GetCurrentSPID: the mapping it reads is not in this repository.");
        }

        public static DataRow SelectRow(DbContext context, string where)
        {
            throw new NotSupportedException("DbHelper.SelectRow: the query it builds is not in this repository.");
        }

        #endregion

        #region instance

        public DataTableSet Query(string sql, params SqlParameter[] cmdParms) { return Ado.Set(ConnectionString, sql, cmdParms); }

        public DataTableSet Query(string sql, IEnumerable<IDataParameter> cmdParms) { return Ado.Set(ConnectionString, sql, cmdParms); }

        public int ExecuteSql(string sql, params SqlParameter[] cmdParms) { return Ado.Exec(ConnectionString, sql, cmdParms); }

        public object GetSingle(string sql, params SqlParameter[] cmdParms) { return Ado.Value(ConnectionString, sql, cmdParms); }

        /// <summary>Column index of the first row as text ("" when there is no row).</summary>
        public string GetSingle(string sql, int index)
        {
            DataTable dt = Ado.Set(ConnectionString, sql);
            return dt.Rows.Count > 0 ? Convert.ToString(dt.Rows[0][index]) : "";
        }

        /// <summary>A system parameter's value from its query text and column index.</summary>
        public string GetSysParam(string sql, int index) { return GetSingle(sql, index); }

        public object ExecuteScalar(string sql, params SqlParameter[] cmdParms) { return Ado.Value(ConnectionString, sql, cmdParms); }

        public DataTableSet ExecuteDataSet(string sql, params SqlParameter[] cmdParms) { return Ado.Set(ConnectionString, sql, cmdParms); }

        public DataTableSet GetDataSet(string sql, params SqlParameter[] cmdParms) { return Ado.Set(ConnectionString, sql, cmdParms); }

        public DataTableSet GetDataContent(string sql, params SqlParameter[] cmdParms) { return Ado.Set(ConnectionString, sql, cmdParms); }

        public DataTableSet ReturnDataTable(string sql) { return Ado.Set(ConnectionString, sql); }

        public int ExecuteNonQuery(string sql, params SqlParameter[] cmdParms) { return Ado.Exec(ConnectionString, sql, cmdParms); }

        /// <summary>The statement in a transaction.</summary>
        public int ExecuteSqlTran(string sql)
        {
            using (SqlConnection conn = Ado.Sql(ConnectionString))
                return Ado.Tran(conn, new List<string> { sql });
        }

        public DataTable GetDataTable(string sql, params SqlParameter[] cmdParms) { return Ado.Set(ConnectionString, sql, cmdParms); }

        public DataTable FillTable(string sql, IEnumerable cmdParms) { return Ado.Set(ConnectionString, sql, cmdParms); }

        public DataTable FillTable(string sql, DataTable table) { return Ado.Fill(table, Ado.Set(ConnectionString, sql)); }

        public DataTable Fill(string sql, DataTable table) { return Ado.Fill(table, Ado.Set(ConnectionString, sql)); }

        /// <summary>One page (options IsPage, PageIndex, PageSize) of the query's rows.</summary>
        public DataTable QueryPage(string sql, IEnumerable cmdParms, Dictionary<string, object> paging)
        {
            return Ado.Page(Ado.Set(ConnectionString, sql, cmdParms), paging);
        }

        public DataTable GetPageTable(string sql, IEnumerable cmdParms, Dictionary<string, object> paging)
        {
            return QueryPage(sql, cmdParms, paging);
        }

        /// <summary>A stored procedure into table.</summary>
        public DataTable RunProcedure(string procName, IDataParameter[] parameters, DataTable table)
        {
            return Ado.Fill(table, Ado.Set(ConnectionString, procName, parameters, CommandType.StoredProcedure));
        }

        public DbContext CreateContext(string dbName) { return DbContext.Create(dbName); }

        #endregion
    }
}
