using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of PhoneLog that the phone classes call.</summary>
    internal static class PhoneLog
    {
        public static void Log(string assemblyDescription, string v, Exception ex)
        {
            LogHelper.Error(v, assemblyDescription + ": " + ex);
        }
    }
}
