using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of DbStr that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class DbStr
    {
        public static string g(string dbName, string[] strings)
        {
            throw NotInRepository.Rule("DbStr.g");
        }

        public static string g(string dbName, string strings)
        {
            throw NotInRepository.Rule("DbStr.g");
        }
    }
}
