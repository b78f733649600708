using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of CommonLogger that the phone classes call.</summary>
    internal static class CommonLogger
    {
        public static void Error(string v)
        {
            LogHelper.Error(v);
        }
    }
}
