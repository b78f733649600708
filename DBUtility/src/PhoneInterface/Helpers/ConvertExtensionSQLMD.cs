using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of ConvertExtensionSQLMD that the phone classes call.</summary>
    internal static class ConvertExtensionSQLMD
    {
        public static SqlParameter GetParameter(string v, SqlDbType varChar)
        {
            return new SqlParameter(v, varChar);
        }
    }
}
