using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of ERPPubClass that the phone classes call.</summary>
    internal static class ERPPubClass
    {
        public static decimal ToInt(string v)
        {
            return v.TryToInt();
        }
    }
}
