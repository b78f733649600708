using DBUtility.PhoneInterface;
using RALMEVEL.HashObject;
using Model.JsonClass;
using System;

namespace BLL.Interface
{
    /// <summary>
    /// The web service calls of Belrator_EmBaiCusPlann: each request goes to the edition class of the account set (BaseInterfaceBLL.PhoneOf), whose member of the same name does the work; list results come back in the standard reply (BaseInterfaceBLL.Reply).
    /// </summary>
    public class Belrator_EmBaiCusPlann : BaseInterfaceBLL
    {
        public HashObject GetEmpVisitData(GetEmpVisitDataRootObject empBeat)
        {
            return Reply(PhoneOf(empBeat).GetEmpVisitData(empBeat));
        }

        public HashObject GetVisitLV(string e_ID, string date, string province, string city, string area)
        {
            return Reply(PhoneOf(null).GetVisitLV(e_ID, date, province, city, area));
        }

        public HashObject VisitPlanCusInfo(string c_ID, string date, string dataType)
        {
            return Reply(PhoneOf(null).VisitPlanCusInfo(c_ID, date, dataType));
        }

        public HashObject VisitPlanSaleReport(string c_ID, string date, string dataType, string bFType, string e_ID)
        {
            return Reply(PhoneOf(null).VisitPlanSaleReport(c_ID, date, dataType, bFType, e_ID));
        }

        public HashObject VisitPlanData(string c_ID, string date, string dataType)
        {
            return Reply(PhoneOf(null).VisitPlanData(c_ID, date, dataType));
        }

    }
}
