using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of StringManager that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class StringManager
    {
        public static bool formatweeks(string v, string weeks)
        {
            throw NotInRepository.Rule("StringManager.formatweeks");
        }
    }
}
