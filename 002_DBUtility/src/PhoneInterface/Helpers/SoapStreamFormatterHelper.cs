using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of SoapStreamFormatterHelper that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class SoapStreamFormatterHelper
    {
        public static string IOControlBase64Encode(byte[] img)
        {
            throw NotInRepository.Rule("SoapStreamFormatterHelper.IOControlBase64Encode");
        }
    }
}
