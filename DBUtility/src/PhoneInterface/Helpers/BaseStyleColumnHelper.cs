using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of BaseStyleColumnHelper that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class BaseStyleColumnHelper
    {
        public static string JoinColumnSqlByTableName(string v)
        {
            throw NotInRepository.Rule("BaseStyleColumnHelper.JoinColumnSqlByTableName");
        }
    }
}
