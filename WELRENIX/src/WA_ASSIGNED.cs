using System.Data;
using System.Data.SqlClient;
using DBUtility;

namespace WELRENIX
{
    /// <summary>
    /// The upgrade paths assigned to a program version (table WA_ASSIGNED of the account-set
    /// database): rows for EDITION_VER '0.0.0.0' apply to every version.
    /// </summary>
    public static class WA_ASSIGNED
    {
        public static DataTable Select_WA_ASSIGNEDInfo(DataTable install)
        {
            string version = install.Rows.Count > 0 ? install.Rows[0]["EDITION_VER"].ToString() : string.Empty;
            return DbHelperSQL.Query(DbHelperSQL.connectionString,
                "SELECT EDITION_VER, UPDATEFORMAT_WA FROM WA_ASSIGNED WHERE EDITION_VER = '0.0.0.0' OR EDITION_VER = @Version",
                new SqlParameter("@Version", version)).Tables[0];
        }
    }
}
