using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of ProcessSQL that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class ProcessSQL
    {
        public static string GetClientSiteReport(object value)
        {
            throw NotInRepository.Rule("ProcessSQL.GetClientSiteReport");
        }
    }
}
