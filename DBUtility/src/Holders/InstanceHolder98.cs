using System.Collections.Generic;
using Model.JsonClass;
using DBUtility.PhoneInterface;

namespace Holders
{
    /// <summary>Runs the base class's implementation (base.InsertPtype), without virtual dispatch.</summary>
    public static class InstanceHolder98
    {
        internal static List<object> Invoke(TypeInsertAccess self, PTypeRootObject upBack) => BaseCall.Invoke<List<object>>(typeof(LegacyTypeInsertAccess), "InsertPtype", self, upBack);
    }
}
