using System;
using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of RefHelper that the phone classes call.</summary>
    internal static class RefHelper
    {
        public static DataTable GetSqlDTC(string v, string strSql)
        {
            return DbHelperSQL.Query(v, strSql).Tables[0];
        }

        public static string GetRowI(DataTable dt, int v1, int v2)
        {
            return dt.Rows[v1][v2].ToNonNullString();
        }
    }
}
