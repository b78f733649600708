using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of CommonTools that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class CommonTools
    {
        public static string ConvertToString(string pUnit_code)
        {
            throw NotInRepository.Rule("CommonTools.ConvertToString");
        }

        public static string StringFormat(string v1, string v2, string pUnit_code)
        {
            throw NotInRepository.Rule("CommonTools.StringFormat");
        }
    }
}
