using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of SQLDHelper that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class SQLDHelper
    {
        public static string SqlJoin(string yutjfp, string yutjflm, string yutjf, string sql)
        {
            throw NotInRepository.Rule("SQLDHelper.SqlJoin");
        }
    }
}
