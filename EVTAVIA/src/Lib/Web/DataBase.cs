using System;
using System.Data;
using DBUtility;

namespace EVTAVIA.Controllers
{
    /// <summary>The web app's access to the signed-in user's account-set database (dispatch settings pages).</summary>
    public static class DataBase
    {
        public static DbContext GetConn()
        {
            return new DbContext(PubConstant.GetConnectionString(LoginTicket.Current.DbName));
        }

        public static DbContext GetConn(string dbName)
        {
            return new DbContext(PubConstant.GetConnectionString(dbName));
        }

        /// <summary>The rows of sql on the connection, which is closed afterwards.</summary>
        public static DataTable GetDataTable(string sql, DbContext conn)
        {
            using (conn) return conn.GetDataTable(sql);
        }

        /// <summary>Runs sql with its parameters on the connection, which is closed afterwards.</summary>
        public static bool ExecuteNonQuery(DbContext conn, string sql, IDataParameter[] parameters)
        {
            using (conn)
            {
                conn.Open();
                using (IDbCommand command = conn.CreateCommand())
                {
                    command.CommandText = sql;
                    foreach (IDataParameter p in parameters ?? new IDataParameter[0]) command.Parameters.Add(p);
                    command.ExecuteNonQuery();
                    return true;
                }
            }
        }

        /// <summary>Saving the posted settings of a page: the statement that writes them is not in this repository.</summary>
        public static bool InsertData(string sql, string sid, string[] fields)
        {
            throw new NotSupportedException("DataBase.InsertData: the statement that saves the posted settings is not in this repository");
        }
    }
}
