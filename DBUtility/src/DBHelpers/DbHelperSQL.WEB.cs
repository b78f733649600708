using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility
{
    /// <summary>The call shapes that only the web editions (WEBEditionName) use.</summary>
    public partial class DbHelperSQL
    {
        /// <summary>Runs sql with its parameters on the account set dbName; the rows affected.</summary>
        public static int ExecuteSql(string sql, SqlParameter[] cmdParms, string dbName)
        {
            return Ado.Exec(dbName, sql, cmdParms);
        }

        /// <summary>Column index of the first row of sql on the account set dbName, as text ("" when there is no row).</summary>
        public static string GetSingle(string sql, string dbName, int index)
        {
            DataTable dt = Query(dbName, sql);
            return dt.Rows.Count > 0 ? Convert.ToString(dt.Rows[0][index]) : "";
        }

        /// <summary>sql on the default connection with a command timeout in seconds.</summary>
        public static DataTableSet Query(string sql, int commandTimeout)
        {
            using (SqlConnection conn = Ado.Sql(connectionString))
            {
                conn.Open();
                using (IDbCommand cmd = Ado.Command(conn, null, sql, CommandType.Text, null, commandTimeout))
                using (IDataReader reader = cmd.ExecuteReader())
                    return DataTableSet.Load(reader);
            }
        }

        /// <summary>One batch in a transaction on the connection (or account set).</summary>
        public static int ExecuteSqlTran(string connStr, string sql)
        {
            return ExecuteSqlTran(connStr, new List<string> { sql });
        }

        /// <summary>
        /// Every result table of sql on the context (count first, page second in the callers'
        /// batches); commandTimeout null keeps the default.
        /// </summary>
        public static DataTableSet GetDataTable(DbContext context, string sql, object param, object transaction, int? commandTimeout, CommandType commandType)
        {
            return context.ExecuteDataSet(sql, param, transaction, commandTimeout, commandType);
        }

        /// <summary>The paged form of ConnectifPa8Top: how the total is counted is not in this repository.</summary>
        public static DbHelperSQL ConnectifPa8Top(int page, int pageSize, out int count, string dbName)
        {
            throw new NotSupportedException("DbHelperSQL.ConnectifPa8Top(page, pageSize, out count, dbName): how the total is counted is not in this repository.");
        }



        /// <summary>Column index of the first row of sql, as text ("" when there is no row).</summary>
        public string GetSingle(string sql, int index)
        {
            return GetSingleString(sql, index);
        }

        /// <summary>Runs an update or insert on this helper's connection; the rows affected.</summary>
        public int ExecuteCommand(string sql)
        {
            return ExecuteSql(Connection, sql);
        }

        public DataTableSet ExecuteDataSet(string sql, params SqlParameter[] cmdParms)
        {
            return Query(Connection, sql, cmdParms);
        }

        /// <summary>A stored procedure with named parameters; its result sets, the first named tableName.</summary>
        internal DataTableSet RunProcedure(string storedProcName, WEBEditionName.SqlParam[] parameters, string tableName)
        {
            List<SqlParameter> list = new List<SqlParameter>();
            foreach (WEBEditionName.SqlParam p in parameters ?? new WEBEditionName.SqlParam[0])
                list.Add(new SqlParameter(p.Name, p.Value ?? DBNull.Value));
            DataTableSet set = Ado.Set(Connection, storedProcName, list, CommandType.StoredProcedure);
            if (set.Tables.Count > 0 && !string.IsNullOrEmpty(tableName)) set.Tables[0].TableName = tableName;
            return set;
        }
    }
}
