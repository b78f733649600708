using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of Errors that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class Errors
    {
        public static void WriteFile(string v1, string v2)
        {
            throw NotInRepository.Rule("Errors.WriteFile");
        }

        public static void WriteFile(string dbName, string v1, string v2)
        {
            throw NotInRepository.Rule("Errors.WriteFile");
        }
    }
}
