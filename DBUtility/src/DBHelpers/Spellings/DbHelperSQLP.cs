/*
 * Adds call forms to DbHelperSQL that forward either to inherited helpers or to Ado: Exec for
 * statements, Value for one value, Set for rows, and Fill to copy rows into a caller's table. Ado
 * resolves the connection argument, whether it is a connection string or a database name. The
 * table-filling forms run their query first, then hand the result and the caller's table to
 * Ado.Fill.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility
{
    /// <summary>DbHelperSQL under another name, with the forms only its callers use.</summary>
    public partial class DbHelperSQLP : DbHelperSQL
    {
        /// <summary>
        /// Resolves dbName through the inherited GetConnectionString and returns the string;
        /// nothing is opened and the instance is not used.
        /// </summary>
        public string OpenConnection(string dbName) { return GetConnectionString(dbName); }

        public static DbHelperSQL GetDbHelperSQL(object connStr, string dbName) { return Create(connStr, dbName); }

        public static int ExecteSql(object connStr, string sql) { return Ado.Exec(connStr, sql); }

        public static int ExecuteNewPlatformSql(object connStr, string sql, string platform) { return Ado.Exec(connStr, sql); }

        public static int ExecuteSqlAfterReopen(object connStr, string sql) { return Ado.Exec(connStr, sql); }

        public static object GetSingleAfterReopen(object connStr, string sql) { return Ado.Value(connStr, sql); }

        public static int WriteData(object connStr, string sql) { return Ado.Exec(connStr, sql); }

        /// <summary>
        /// Wraps the statement in a one-item list so it goes through the list form of
        /// ExecuteSqlTran and runs inside a transaction.
        /// </summary>
        public static int ExecuteSqlTran(string connStr, string sql) { return ExecuteSqlTran(connStr, new List<string> { sql }); }

        /// <summary>
        /// No value (null) becomes 0; a value Convert.ToInt32 cannot read, such as non-numeric
        /// text, makes the call throw.
        /// </summary>
        public static int GetCount(string dbName, string sql) { return Convert.ToInt32(Ado.Value(dbName, sql) ?? 0); }

        public static string AutoExecuteScalarString(string dbName, string sql, int index) { return GetSingleValue(dbName, sql, index); }

        public static DataTableSet AutoExecuteDataSet(string dbName, string sql) { return Ado.Set(dbName, sql); }

        public static DataTable AutoExecuteDataTable(string dbName, string sql) { return Ado.Set(dbName, sql); }

        public static int AutoExecuteNonQuery(string dbName, string sql) { return Ado.Exec(dbName, sql); }

        public static DataTable QueryAllServer(string dbName, string sql) { return Ado.Set(dbName, sql); }

        /// <summary>Column index of the first row as text ("" when there is no row).</summary>
        public static string GetSingleValue(object connStr, string sql, int index)
        {
            DataTable dt = Ado.Set(connStr, sql);
            // A NULL cell also gives "", since DBNull converts to an empty string; index must be a
            // valid column position or the row indexer throws.
            return dt.Rows.Count > 0 ? Convert.ToString(dt.Rows[0][index]) : "";
        }

        /// <summary>The query with named parameters (keys found in the SQL as @key), into table.</summary>
        public static DataTable QueryForTable(object connStr, string sql, DataTable table, Dictionary<string, object> parameters)
        {
            // Ado.Named turns the dictionary into parameters, matched against sql, before the
            // query runs.
            return Ado.Fill(table, Ado.Set(connStr, sql, Ado.Named(parameters, sql)));
        }

        public static DataTable GetDataList(object connStr, string sql, DataTable table, params SqlParameter[] cmdParms)
        {
            return Ado.Fill(table, Ado.Set(connStr, sql, cmdParms));
        }

        public static DataTable RunProcedureDataTable(string dbName, string procName, IDataParameter[] parameters, DataTable table)
        {
            // procName runs as a stored procedure and the parameters are passed on as given.
            return Ado.Fill(table, Ado.Set(dbName, procName, parameters, CommandType.StoredProcedure));
        }
    }
}
