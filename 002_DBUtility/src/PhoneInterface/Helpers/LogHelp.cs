using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of LogHelp that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class LogHelp
    {
        public static void Error(string v1, string v2)
        {
            throw NotInRepository.Rule("LogHelp.Error");
        }
    }
}
