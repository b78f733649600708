using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of StringExt that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class StringExt
    {
        public static string ConvertTo(string orderStatus, string v)
        {
            throw NotInRepository.Rule("StringExt.ConvertTo");
        }
    }
}
