using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of DbCommonFunc that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class DbCommonFunc
    {
        public static string XiwaSql(object selectCaseThenSql, string xiwaMaxNumber, string v)
        {
            throw NotInRepository.Rule("DbCommonFunc.XiwaSql");
        }
    }
}
