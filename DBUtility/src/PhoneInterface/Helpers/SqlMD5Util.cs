using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of SqlMD5Util that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class SqlMD5Util
    {
        public static string GetUserAuthData(string v, string userId)
        {
            throw NotInRepository.Rule("SqlMD5Util.GetUserAuthData");
        }
    }
}
