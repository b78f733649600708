using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of PhoneLog that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class PhoneLog
    {
        public static void Log(string assemblyDescription, string v, Exception ex)
        {
            throw NotInRepository.Rule("PhoneLog.Log");
        }
    }
}
