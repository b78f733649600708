using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of CommonTools that the phone classes call.</summary>
    internal static class CommonTools
    {
        public static string ConvertToString(string pUnit_code)
        {
            return pUnit_code.ToNonNullString();
        }

        public static string StringFormat(string v1, string v2, string pUnit_code)
        {
            return string.Format(v1, v2, pUnit_code);
        }
    }
}
