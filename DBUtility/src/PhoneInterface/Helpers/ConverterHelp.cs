using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of ConverterHelp that the phone classes call.</summary>
    internal static class ConverterHelp
    {
        public static decimal ToDecimal(object v)
        {
            return v.ToNonNullString().ToDecimal();
        }
    }
}
