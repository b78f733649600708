using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of SoapStreamFormatterHelper that the phone classes call.</summary>
    internal static class SoapStreamFormatterHelper
    {
        public static string IOControlBase64Encode(byte[] img)
        {
            return Convert.ToBase64String(img);
        }
    }
}
