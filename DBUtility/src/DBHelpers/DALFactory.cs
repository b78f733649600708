using System.Data;
using System.Data.SqlClient;

namespace DBUtility
{
    /// <summary>
    /// DALFactory.DbHelperSQL (the DbHelperSQL helpers under this name) and
    /// DALFactory.GetInstanceForInterface() (a data-access object on any connection).
    /// </summary>
    public class DALFactory
    {
        public class DbHelperSQL : DBUtility.DbHelperSQL
        {
        }

        public static DataAccess GetInstanceForInterface() { return new DataAccess(); }

        public class DataAccess
        {
            public DataTableSet Query(string connStr, string sql, params SqlParameter[] cmdParms)
            {
                return Ado.Set(connStr, sql, cmdParms);
            }

            public int ExecuteNonQuery(string connStr, CommandType commandType, string sql, params SqlParameter[] cmdParms)
            {
                return Ado.Exec(connStr, sql, cmdParms, commandType);
            }
        }
    }
}
