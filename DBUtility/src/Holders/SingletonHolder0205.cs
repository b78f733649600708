using DBUtility.PhoneInterface;

namespace Holders
{
    /// <summary>Runs the base class's implementation (base.IsAudit), without virtual dispatch.</summary>
    public static class SingletonHolder0205
    {
        internal static bool Invoke(BillDataAccess self, string dbName, string sTypeId, string operatorId, string billNumberId, string billType, string audExplain) =>
            BaseCall.Invoke<bool>(typeof(BaseBillAccess), "IsAudit", self, dbName, sTypeId, operatorId, billNumberId, billType, audExplain);
    }
}
