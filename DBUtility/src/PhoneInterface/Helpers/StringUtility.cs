using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of StringUtility that the phone classes call.</summary>
    internal static class StringUtility
    {
        public static decimal ConvertToDecimal(string v)
        {
            return v.ToNonNullString().ToDecimal();
        }

        public static decimal ConvertToDecimal(object v)
        {
            return v.ToNonNullString().ToDecimal();
        }
    }
}
