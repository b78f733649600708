using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of ConfigSql that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class ConfigSql
    {
        public static string GetFilterBills(IxreDex_12_0 ixreDex_12_0, string userType, string dBName)
        {
            throw NotInRepository.Rule("ConfigSql.GetFilterBills");
        }
    }
}
