using System;
using System.Data;

namespace WLT_PAY
{
    /// <summary>Settlement (share) accounts of the payment platform's merchants.</summary>
    public static class BLL_Wlt
    {
        /// <summary>The share-account records (the edition's GetShareAccountData; pageTable gets its sums) in the signed-in user's account set.</summary>
        public static DataTable GetShareAccount(string companyId, string businessId, string beginDate, string endDate, string shareUser, string btypeId, string payStatus,
            out int totalRecord, out DataTable pageTable, int page, int pageSize, string adminId)
        {
            totalRecord = 0;
            pageTable = null;
            return EVTAVIA.Controllers.Editions.Web().GetShareAccountData(businessId, beginDate, endDate, shareUser, btypeId, payStatus, ref totalRecord, ref pageTable, page, pageSize, EVTAVIA.Controllers.LoginTicket.Current.DbName);
        }

        /// <summary>A merchant's stored payment value: its query is not in this repository.</summary>
        public static string GetGraspPayData(string businessId, string field)
        {
            throw new NotSupportedException("BLL_Wlt.GetGraspPayData: the merchant query is not in this repository");
        }

        public static ResultMsg GetPayResultV2(GraspPayData data, GraspPayAction.PayTypeEnum type)
        {
            return GraspPayAction.Call(data, type);
        }
    }
}
