using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// Members the web service's business classes (BaiFangJiHua, GetVipCard, BusinessReportAccess)
    /// call on the edition class in the forms they use. No edition of this repository holds their
    /// queries (the visit-plan list, the member-card recharge bill list and the dispatch task range
    /// are read nowhere in it, as their sibling VisitPlanData is not): each is virtual and fails,
    /// naming itself.
    /// </summary>
    public abstract partial class BasePhoneInterface
    {
        /// <summary>The visit plans of a salesman or group for a date (a query; VisitPlan(DbName, ...) saves a plan).</summary>
        public virtual object VisitPlan(object date, string e_ID, string group, string c_ID, string c_CName, string loginType, string province, string city, string area, string dataType, string userName) { throw NotInRepository.Rule(GetType().Name + ".VisitPlan(date, e_ID, group, ...)"); }

        /// <summary>The member-card recharge bills matching the filters (a query; VipCardRecharge(DbName, ...) performs a recharge).</summary>
        public virtual object VipCardRecharge(string barcode, string name, string presentedDateStart, string presentedDateEnd, string consumptionDateStart, string consumptionDateEnd, string billNumber, string workFlowNode, string memo, string state, string subUnitID, string userID) { throw NotInRepository.Rule(GetType().Name + ".VipCardRecharge(barcode, name, ...)"); }

        /// <summary>The task range of a dispatch type for a validator (first row: ValidatorID, MinDateTime, MaxDateTime, StartTime, EndTime).</summary>
        public virtual DataTable GetTaskScheduleReport(string dispatchBillType, string beginDate, string validatorId) { throw NotInRepository.Rule(GetType().Name + ".GetTaskScheduleReport(dispatchBillType, beginDate, validatorId)"); }
    }
}
