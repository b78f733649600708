using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of MSLog4 that the phone classes call.</summary>
    internal static class MSLog4
    {
        public static void Loggin(string name, string v)
        {
            LogHelper.Error(name, v);
        }
    }
}
