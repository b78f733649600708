using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of PublicMethods that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class PublicMethods
    {
        public static object MySubString(string startTime, int v)
        {
            throw NotInRepository.Rule("PublicMethods.MySubString");
        }

        public static object MySubString(DateTime startTime, int v)
        {
            throw NotInRepository.Rule("PublicMethods.MySubString");
        }
    }
}
