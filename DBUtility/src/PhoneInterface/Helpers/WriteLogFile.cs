using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of WriteLogFile that the phone classes call.</summary>
    internal static class WriteLogFile
    {
        public static void Write(string v1, string v2)
        {
            LogHelper.Error(v1, v2);
        }
    }
}
