using System.Data;
using Model.JsonClass;
using DBUtility.PhoneInterface;

namespace Holders
{
    /// <summary>Runs the base class's implementation (base.GetAuditBillQty), without virtual dispatch.</summary>
    public static class SingletonHolder1182
    {
        internal static DataTable Invoke(BillDataAccess self, GetAuditBillQty model) => BaseCall.Invoke<DataTable>(typeof(BaseBillAccess), "GetAuditBillQty", self, model);
    }
}
