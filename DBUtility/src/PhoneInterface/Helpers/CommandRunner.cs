using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of CommandRunner that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class CommandRunner
    {
        public static void Run(DbHelperSQL dbHelperSQL, string bGImage, string v)
        {
            throw NotInRepository.Rule("CommandRunner.Run");
        }
    }
}
