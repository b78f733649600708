using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of BatchInter that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class BatchInter
    {
        public static string GetBatchID(ReportPhoneInterface reportPhoneInterface, string dbName, int v)
        {
            throw NotInRepository.Rule("BatchInter.GetBatchID");
        }
    }
}
