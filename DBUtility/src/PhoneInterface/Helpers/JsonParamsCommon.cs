using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of JsonParamsCommon that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class JsonParamsCommon
    {
        public static object GetMyDataLimitSql(string loginID, string dbName)
        {
            throw NotInRepository.Rule("JsonParamsCommon.GetMyDataLimitSql");
        }
    }
}
