using DBUtility;
using DBUtility.WEBEditionName;

namespace EVTAVIA.Controllers
{
    /// <summary>The edition class and database helpers of the monthly-visit page.</summary>
    public static class BLLConn
    {
        public static BaseWEBEditionName GetBaseWEBEditionName(string editionName)
        {
            return Editions.Web(editionName);
        }

        public static string GetConnectionString()
        {
            return PubConstant.ConnectionString;
        }

        /// <summary>A helper bound to dbName (its own Web.config entry, else connStr with that catalog).</summary>
        public static DbHelperSQL GetDbHelper(string connStr, string dbName)
        {
            return new DbHelperSQL(connStr, dbName);
        }
    }
}
