using Model.JsonClass;
using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of SPHelperSQL that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class SPHelperSQL
    {
        public static object convertr(GetPTypeStockQtyObject back)
        {
            throw NotInRepository.Rule("SPHelperSQL.convertr");
        }

        public static object CreateSqlParameterList(string beginDate, string endDate, string v1, string v2, string v3, string shopID)
        {
            throw NotInRepository.Rule("SPHelperSQL.CreateSqlParameterList");
        }

        public static object WithRow(DbContext context)
        {
            throw NotInRepository.Rule("SPHelperSQL.WithRow");
        }
    }
}
