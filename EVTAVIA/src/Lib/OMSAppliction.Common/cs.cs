using System.Data;
using System.Data.SqlClient;
using System.Linq;
using DBUtility;
using EVTAVIA.Controllers;

namespace OMSAppliction.Common
{
    /// <summary>The data-collection engineers (tk_user) of the account set.</summary>
    public static class cs
    {
        public static DataTable GetCollectionInfoList(string connStr, string fullName, string loginName, string userCode, string dbName) => Editions.Web().GetCollectionInfoList(fullName, loginName, userCode, dbName);

        /// <summary>Marks the engineers ids (pk_user, comma-separated) deleted (dr = 1, the flag the list skips); the count of rows marked.</summary>
        public static int DeleteCollectionInfo(string connStr, string ids, string dbName)
        {
            return ids.Split(',').Where(id => id.Trim().Length > 0).Sum(id => DbHelperSQL.ExecuteSql(PubConstant.GetConnectionString(dbName),
                "update tk_user set dr = 1 where pk_user = @id", new SqlParameter("@id", id.Trim())));
        }
    }
}
