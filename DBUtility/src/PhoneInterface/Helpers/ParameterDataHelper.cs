using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of ParameterDataHelper that the phone classes call.</summary>
    internal static class ParameterDataHelper
    {
        public static float ToFloat(object value)
        {
            return (float)value.ToNonNullString().ToDecimal();
        }
    }
}
