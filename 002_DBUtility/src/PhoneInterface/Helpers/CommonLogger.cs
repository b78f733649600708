using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of CommonLogger that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class CommonLogger
    {
        public static void Error(string v)
        {
            throw NotInRepository.Rule("CommonLogger.Error");
        }
    }
}
