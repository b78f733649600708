using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of ConverterHelp that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class ConverterHelp
    {
        public static decimal ToDecimal(object v)
        {
            throw NotInRepository.Rule("ConverterHelp.ToDecimal");
        }
    }
}
