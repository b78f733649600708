using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of DeBug that the phone classes call.</summary>
    internal static class DeBug
    {
        public static void WriteLogPhone(string v)
        {
            LogHelper.Error(v);
        }
    }
}
