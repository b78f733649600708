/*
 * Adds approval calls to GetApproved. Some of them return the data class's answer directly, and
 * the others serialise a result to JSON text with Newtonsoft.Json.
 */
using DBUtility.PhoneInterface;
using Model.JsonClass;
using System;

namespace BLL.Interface
{
    public partial class GetApproved
    {
        public bool WriteExecutiveFee(string total_fees, string total_others, string v)
        {
            // PhoneOf is given null here rather than a request, as it is in GetAudit below.
            return PhoneOf(null).WriteExecutiveFee(total_fees, total_others, v);
        }

        public string GetApprovedTask(GetApprovedRootObject a)
        {
            // The request object is used twice: to pick the data class and as the argument to
            // IsNoApproved.
            return Newtonsoft.Json.JsonConvert.SerializeObject(PhoneOf(a).IsNoApproved(a));
        }

        public string GetApprovedDetailQuick_GRID(string userid, string vchCode, string aID, string bType, string billType, string sTime, string eTime)
        {
            // the account set (AID), the unit, the user, the bill and its type, as IsAndits takes them
            return Newtonsoft.Json.JsonConvert.SerializeObject(IsAndits(aID, bType, null, userid, vchCode, billType));
        }

        public string GetAudit(string userid, string vchCode, string aID, string bType, string billType, string sTime, string eTime, string pType, string status)
        {
            // Every argument, pType and status included, goes to the data class unchanged, and its
            // string is returned as is.
            return PhoneOf(null).GetAudit(userid, vchCode, aID, bType, billType, sTime, eTime, pType, status);
        }

        public string GetBillDateorPerson(GetBillDateorPersonRootObject a)
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(GetData(a));
        }

    }
}
