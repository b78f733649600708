using System;

namespace DBUtility.PhoneInterface
{
    internal static class WMS
    {
        internal static class NM
        {
            internal static class Math
            {
                public const decimal Zero = 0m;

                /// <summary>The number in a value; null, DBNull and text that is no number give 0.</summary>
                public static decimal Conv(object value)
                {
                    decimal result;
                    return value != null && value != DBNull.Value && decimal.TryParse(value.ToString(), out result) ? result : 0m;
                }
            }
        }
    }
}
