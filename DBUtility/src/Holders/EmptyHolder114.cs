using System.Collections.Generic;
using Model.JsonClass;
using DBUtility.PhoneInterface;

namespace Holders
{
    /// <summary>Runs the base class's implementation (base.AddBtype), without virtual dispatch.</summary>
    public static class EmptyHolder114
    {
        internal static List<object> Invoke(LegacyTypeInsertAccess self, AddNewBtypeRootObject model, string updateReason, string distance, string dataType) =>
            BaseCall.Invoke<List<object>>(typeof(BillDataAccess), "AddBtype", self, model, updateReason, distance, dataType);
    }
}
