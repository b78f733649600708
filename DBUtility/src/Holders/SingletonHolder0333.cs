using System.Data;
using Model.JsonClass;
using DBUtility.PhoneInterface;

namespace Holders
{
    /// <summary>Runs the base class's implementation (base.IsNoApproved), without virtual dispatch.</summary>
    public static class SingletonHolder0333
    {
        internal static DataTable Invoke(BillDataAccess self, GetApprovedRootObject model) => BaseCall.Invoke<DataTable>(typeof(BaseBillAccess), "IsNoApproved", self, model);
    }
}
