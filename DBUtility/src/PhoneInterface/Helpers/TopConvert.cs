using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of TopConvert that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class TopConvert
    {
        public static string ToTopUserId(string userID)
        {
            throw NotInRepository.Rule("TopConvert.ToTopUserId");
        }
    }
}
