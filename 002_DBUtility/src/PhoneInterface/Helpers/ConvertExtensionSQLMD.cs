using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of ConvertExtensionSQLMD that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class ConvertExtensionSQLMD
    {
        public static SqlParameter GetParameter(string v, SqlDbType varChar)
        {
            throw NotInRepository.Rule("ConvertExtensionSQLMD.GetParameter");
        }
    }
}
