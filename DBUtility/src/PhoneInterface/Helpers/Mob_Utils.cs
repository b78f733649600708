using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of Mob_Utils that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class Mob_Utils
    {
        public static string[] _Substrings(string v)
        {
            throw NotInRepository.Rule("Mob_Utils._Substrings");
        }
    }
}
