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
            return Reply(PhoneOf(null).GetBaiFangLv(DbNameOf(null), e_ID, date, date));
        }

        public HashObject VisitPlanCusInfo(string c_ID, string date, string dataType)
        {
            return Reply(PhoneOf(null).GetBaiFangCusinfo(DbNameOf(null), c_ID));
        }

        public HashObject VisitPlanSaleReport(string c_ID, string date, string dataType, string bFType, string e_ID)
        {
            return Reply(PhoneOf(null).GetBaiFangSaleReport(DbNameOf(null), c_ID, date, date));
        }

        public HashObject VisitPlanData(string c_ID, string date, string dataType)
        {
            return Reply(PhoneOf(null).VisitPlanData(c_ID, date, dataType));
        }

    }
}
