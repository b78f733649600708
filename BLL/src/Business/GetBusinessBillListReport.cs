using DBUtility.PhoneInterface;
using RALMEVEL.HashObject;
using Model.JsonClass;
using System;

namespace BLL.Interface
{
    /// <summary>
    /// The web service calls of GetBusinessBillListReport: each request goes to the edition class of the account set (BaseInterfaceBLL.PhoneOf), whose member of the same name does the work; list results come back in the standard reply (BaseInterfaceBLL.Reply).
    /// </summary>
    public class GetBusinessBillListReport : BaseInterfaceBLL
    {
        public HashObject GetBillLookFujin(string billNumber, string deptID, string userID)
        {
            return Reply(PhoneOf(null).GetBillLookFujin(DbNameOf(null), billNumber));
        }

        public HashObject GetProcurementGoodsStat(GetProcurementGoodsStatObject value)
        {
            return Reply(PhoneOf(value).GetProcurementGoodsStat(value));
        }

        public HashObject GetProcurementSupplierStat(GetProcurementSupplierStatObject value)
        {
            return Reply(PhoneOf(value).GetProcurementSupplierStat(value));
        }

        public HashObject GetProcurementDetailStat(GetProcurementDetailObject value)
        {
            return Reply(PhoneOf(value).GetProcurementDetailStat(value));
        }

    }
}
