/*
 * Every call to GetGraspPayType throws the exception that Lacking.Of builds from its qualified
 * name.
 */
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
    }
}
