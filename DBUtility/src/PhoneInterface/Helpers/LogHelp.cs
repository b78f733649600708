using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of LogHelp that the phone classes call.</summary>
    internal static class LogHelp
    {
        public static void Error(string v1, string v2)
        {
            LogHelper.Error(v1, v2);
        }
    }
}
