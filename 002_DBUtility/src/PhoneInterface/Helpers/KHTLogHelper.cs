using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of KHTLogHelper that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class KHTLogHelper
    {
        public static void WriteLog(string v)
        {
            throw NotInRepository.Rule("KHTLogHelper.WriteLog");
        }
    }
}
