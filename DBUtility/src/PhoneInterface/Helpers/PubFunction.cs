using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of PubFunction that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class PubFunction
    {
        public static bool SettingSmsAudit(ElvaRex_3 elvaRex_3, string dbName, object value)
        {
            throw NotInRepository.Rule("PubFunction.SettingSmsAudit");
        }
    }
}
