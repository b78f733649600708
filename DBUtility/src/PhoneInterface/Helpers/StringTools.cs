using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of StringTools that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class StringTools
    {
        public static string ArrayToStringV2(string v)
        {
            throw NotInRepository.Rule("StringTools.ArrayToStringV2");
        }
    }
}
