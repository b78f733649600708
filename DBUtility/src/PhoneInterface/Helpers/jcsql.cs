using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of jcsql that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class jcsql
    {
        public static bool isEmpty(string noteFID)
        {
            return string.IsNullOrEmpty(noteFID);
        }

        public static string jsonToSqlStr(string noteFID)
        {
            throw NotInRepository.Rule("jcsql.jsonToSqlStr");
        }

        public static string getReadBusinessParameters(string dbName, string Physical_Table_Code, int sortID, string sortField, string conditions)
        {
            throw NotInRepository.Rule("jcsql.getReadBusinessParameters");
        }
    }
}
