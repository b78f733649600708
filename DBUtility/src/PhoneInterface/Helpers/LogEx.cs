using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of LogEx that the phone classes call.</summary>
    internal static class LogEx
    {
        public static void Write(string v)
        {
            LogHelper.Error(v);
        }
    }
}
