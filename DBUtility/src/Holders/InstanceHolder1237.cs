using System.Collections.Generic;
using Model.JsonClass;
using DBUtility.PhoneInterface;

namespace Holders
{
    /// <summary>Runs the base class's implementation (base.InsertPtype), without virtual dispatch.</summary>
    public static class InstanceHolder1237
    {
        internal static List<object> Invoke(LegacyTypeInsertAccess self, PTypeRootObject upBack) => BaseCall.Invoke<List<object>>(typeof(BillDataAccess), "InsertPtype", self, upBack);
    }
}
