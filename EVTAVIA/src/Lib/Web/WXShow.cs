using System;
using System.Data;
using DBUtility;

namespace EVTAVIA.Controllers
{
    /// <summary>Statements on the database of an account set, found by its code.</summary>
    public class WXShow
    {
        /// <summary>The database of the account set with code clientId (table accountset).</summary>
        public string GetDataBaseName(string clientId)
        {
            DataTable zt = new BLL.NewLoginBLL().GetZTInfoWithZTCode(clientId);
            if (zt.Rows.Count == 0) throw new ArgumentException("No account set with code '" + clientId + "'.", "clientId");
            return zt.Rows[0]["Dbname"].ToString();
        }

        public static int ExecuteZbGlobalSqlString(string dbName, string sql)
        {
            return DbHelperSQL.ExecuteSql(PubConstant.GetConnectionString(dbName), sql);
        }
    }
}
