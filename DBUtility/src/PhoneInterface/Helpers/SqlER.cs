using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of SqlER that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class SqlER
    {
        public static string GetSql(int v1, int v2)
        {
            throw NotInRepository.Rule("SqlER.GetSql");
        }
    }
}
