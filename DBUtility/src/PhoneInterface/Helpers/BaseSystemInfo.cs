using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of BaseSystemInfo that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class BaseSystemInfo
    {
        public static void StockOperateJournal(string editionName, string v1, string v2)
        {
            throw NotInRepository.Rule("BaseSystemInfo.StockOperateJournal");
        }
    }
}
