using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of MSLog4 that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class MSLog4
    {
        public static void Loggin(string name, string v)
        {
            throw NotInRepository.Rule("MSLog4.Loggin");
        }
    }
}
