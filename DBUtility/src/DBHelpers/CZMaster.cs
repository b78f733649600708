/*
 * The nested classes only lengthen the call's name; Load hands the connection string and SQL
 * unchanged to SqlHelper.ExecuteDataTable and returns its table.
 */
using System.Data;

namespace DBUtility
{
    /// <summary>CZMaster.DBHelper.MasterHelper.Load(conn, sql): a query on a connection.</summary>
    public class CZMaster
    {
        public class DBHelper
        {
            public class MasterHelper
            {
                public static DataTable Load(string connStr, string sql)
                {
                    return DBUtility.SqlHelper.ExecuteDataTable(connStr, sql);
                }
            }
        }
    }
}
