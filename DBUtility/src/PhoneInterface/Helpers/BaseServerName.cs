using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of BaseServerName that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class BaseServerName
    {
        public static object GetBaseServerName(string mID, string v, string factoryID)
        {
            throw NotInRepository.Rule("BaseServerName.GetBaseServerName");
        }
    }
}
