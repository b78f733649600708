using DBUtility;
using System;
using System.Data;

namespace EVTAVIA.Controllers
{
    public static class ACT_GraspPay
    {
        public static DataTable GetGraspPayType(string companyID, DbContext current)
        {
            throw Lacking.Of("ACT_GraspPay.GetGraspPayType");
        }

        public static DataTable GetGraspPayComplexList(string companyID, string business_ID, string sTypeID, string aTypeID, string userID, int page, int pageSize, ref int totalCount, DbContext current, WebUser loginUser)
        {
            throw Lacking.Of("ACT_GraspPay.GetGraspPayComplexList");
        }
    }
}
