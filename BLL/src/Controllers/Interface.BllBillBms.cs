using System;

namespace BLL.Interface
{
    public static class BllBillBms
    {
        /// <summary>
        /// The parameters of the ERP's procedure P_WH_MapBtypeBillInfo: nothing shows their names. The editions'
        /// GetMapBtypeBillInfo compute the bills themselves, for a DispatchBillType the action has not.
        /// </summary>
        public static object GetBillBmsByRegionBtypeSql(string beginDate, string endDate, string lodeIds, string ktypeIds, string status, string btypeId, string selectLodeId)
        {
            throw new NotSupportedException("BllBillBms.GetBillBmsByRegionBtypeSql: the bill summary procedure's parameters are not in this repository");
        }
    }
}
