using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of Sql_Create_DB that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class Sql_Create_DB
    {
        public static string F(string sql_Return, string logID)
        {
            throw NotInRepository.Rule("Sql_Create_DB.F");
        }
    }
}
