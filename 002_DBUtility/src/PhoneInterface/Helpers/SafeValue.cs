using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of SafeValue that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class SafeValue
    {
        public static string SafeString(string btypeid)
        {
            throw NotInRepository.Rule("SafeValue.SafeString");
        }

        public static int SafeInt(object bspSys)
        {
            throw NotInRepository.Rule("SafeValue.SafeInt");
        }

        public static int SafeInt(object value, int v)
        {
            throw NotInRepository.Rule("SafeValue.SafeInt");
        }
    }
}
