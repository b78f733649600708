using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of JYDB that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class JYDB
    {
        public static bool ExistsDate(object value, string v)
        {
            throw NotInRepository.Rule("JYDB.ExistsDate");
        }
    }
}
