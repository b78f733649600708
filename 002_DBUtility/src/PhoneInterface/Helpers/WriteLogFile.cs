using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of WriteLogFile that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class WriteLogFile
    {
        public static void Write(string v1, string v2)
        {
            throw NotInRepository.Rule("WriteLogFile.Write");
        }
    }
}
