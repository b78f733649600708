using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of TopHelper that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class TopHelper
    {
        public static string ConvertSqlWhere(object value)
        {
            throw NotInRepository.Rule("TopHelper.ConvertSqlWhere");
        }

        public static string replaceSubStr(string stockQty)
        {
            throw NotInRepository.Rule("TopHelper.replaceSubStr");
        }

        public static string CalculateOperator(string v, string stockQtyType, string stockQty)
        {
            throw NotInRepository.Rule("TopHelper.CalculateOperator");
        }

        public static string timeWhereCondition(string whereTime, string v, string start)
        {
            throw NotInRepository.Rule("TopHelper.timeWhereCondition");
        }
    }
}
