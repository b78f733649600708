using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of LogEx that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class LogEx
    {
        public static void Write(string v)
        {
            throw NotInRepository.Rule("LogEx.Write");
        }
    }
}
