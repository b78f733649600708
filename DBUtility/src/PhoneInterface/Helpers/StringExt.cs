using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of StringExt that the phone classes call.</summary>
    internal static class StringExt
    {
        public static string ConvertTo(string orderStatus, string v)
        {
            return string.IsNullOrEmpty(orderStatus) ? v : orderStatus;
        }
    }
}
