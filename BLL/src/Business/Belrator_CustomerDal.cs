using DBUtility.PhoneInterface;
using RALMEVEL.HashObject;
using Model.JsonClass;
using System;

namespace BLL.Interface
{
    /// <summary>
    /// The web service calls of Belrator_CustomerDal: each request goes to the edition class of the account set (BaseInterfaceBLL.PhoneOf), whose member of the same name does the work; list results come back in the standard reply (BaseInterfaceBLL.Reply).
    /// </summary>
    public class Belrator_CustomerDal : BaseInterfaceBLL
    {
        public HashObject GetBTypeBusinessReport(GetBTypeBusinessReportObject dal_model)
        {
            return Reply(PhoneOf(dal_model).GetBTypeBusinessReport(dal_model));
        }

        public HashObject GetBTypeBusinessThirtyDayReport(GetBTypeBusinessReportObject dal_model)
        {
            return Reply(PhoneOf(dal_model).GetBTypeBusinessThirtyDayReport(dal_model));
        }

        public HashObject GetBTypeVisitDetailData(GetBTypeVisitDetailData dal_model)
        {
            int count = 0;
            HashObject reply = Reply(PhoneOf(dal_model).GetBTypeVisitDetailData(dal_model, ref count));
            reply["Count"] = count;
            return reply;
        }

        public HashObject VisitNotSign(string visiteeID, string signTime, string storeID, string longitude, string latitude, string arriveRemark, string uID, string levelTypeID, string remark)
        {
            // the visit bill, its store (the customer) and the reason the user gives for not signing in
            return Reply(PhoneOf(null).GetVisitNotSign(DbNameOf(null), uID, visiteeID, storeID, "", levelTypeID, remark, arriveRemark));
        }

        public HashObject AddBTypeVisit(string e_ID, string rName, string submitTime, string locationAddress, string locationTime, string visitScope, string visitScopeLatitude, string visitScopeName, string longitude, string latitude, string male)
        {
            return Reply(PhoneOf(null).AddBTypeVisit(e_ID, rName, submitTime, locationAddress, locationTime, visitScope, visitScopeLatitude, visitScopeName, longitude, latitude, male));
        }

        public HashObject GetBTypeVisitList(string e_ID, string date, string bType, string c_Status, string province, string city, string area)
        {
            return Reply(PhoneOf(null).GetBTypeVisitList(e_ID, date, bType, c_Status, province, city, area));
        }

    }
}
