using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of Errors that the phone classes call.</summary>
    internal static class Errors
    {
        public static void WriteFile(string v1, string v2)
        {
            LogHelper.Error(v1, v2);
        }

        public static void WriteFile(string dbName, string v1, string v2)
        {
            LogHelper.Error(v1, dbName + ": " + v2);
        }
    }
}
