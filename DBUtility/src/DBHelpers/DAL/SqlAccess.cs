using System.Data.SqlClient;

namespace DAL
{
    /// <summary>DBUtility.SqlHelper as callers name it under DAL.SqlAccess, with Select(conn, sql).</summary>
    public class SqlAccess : DBUtility.SqlHelper
    {
        public static DBUtility.DataTableSet Select(object connStr, string sql, params SqlParameter[] cmdParms)
        {
            return ExecuteDataset(connStr, sql, cmdParms);
        }

        /// <summary>The query's first table, under the given name.</summary>
        public static System.Data.DataTable Select(object connStr, string sql, string tableName)
        {
            System.Data.DataTable table = ExecuteDataset(connStr, sql);
            table.TableName = tableName;
            return table;
        }
    }
}
