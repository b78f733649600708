using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of StringUtility that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class StringUtility
    {
        public static decimal ConvertToDecimal(string v)
        {
            throw NotInRepository.Rule("StringUtility.ConvertToDecimal");
        }

        public static decimal ConvertToDecimal(object v)
        {
            throw NotInRepository.Rule("StringUtility.ConvertToDecimal");
        }
    }
}
