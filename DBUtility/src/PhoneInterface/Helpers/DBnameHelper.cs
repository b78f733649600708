using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of DBnameHelper that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class DBnameHelper
    {
        public static object GetBaseDBName()
        {
            throw NotInRepository.Rule("DBnameHelper.GetBaseDBName");
        }
    }
}
