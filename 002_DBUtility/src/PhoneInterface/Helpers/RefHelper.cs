using System;
using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of RefHelper that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class RefHelper
    {
        public static DataTable GetSqlDTC(string v, string strSql)
        {
            throw NotInRepository.Rule("RefHelper.GetSqlDTC");
        }

        public static string GetRowI(DataTable dt, int v1, int v2)
        {
            throw NotInRepository.Rule("RefHelper.GetRowI");
        }
    }
}
