using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of IntHelper that the phone classes call.</summary>
    internal static class IntHelper
    {
        public static int toInt(string v)
        {
            return v.TryToInt();
        }
    }
}
