using System;

namespace BLL.Interface
{
    public static class BllBillBms
    {
        /// <summary>The parameters of the bill summary by region and customer: no edition class holds them.</summary>
        public static object GetBillBmsByRegionBtypeSql(string beginDate, string endDate, string lodeIds, string ktypeIds, string status, string btypeId, string selectLodeId)
        {
            throw new NotSupportedException("BllBillBms.GetBillBmsByRegionBtypeSql: no edition class holds the bill summary parameters");
        }
    }
}
