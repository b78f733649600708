using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of KHTLogHelper that the phone classes call.</summary>
    internal static class KHTLogHelper
    {
        public static void WriteLog(string v)
        {
            LogHelper.Error(v);
        }
    }
}
