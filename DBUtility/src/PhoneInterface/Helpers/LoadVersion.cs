using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of LoadVersion that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class LoadVersion
    {
        public static string ConfigLoad(string v)
        {
            throw NotInRepository.Rule("LoadVersion.ConfigLoad");
        }

        public static string ConfigLoad(int v)
        {
            throw NotInRepository.Rule("LoadVersion.ConfigLoad");
        }
    }
}
