using DBUtility.WEBEditionName;

namespace Holders
{
    /// <summary>self.CheckBillNid(self, dbName) (the plain form in PunchListQuery.39.cs SavePromoGive).</summary>
    public static class Zeugen
    {
        public static bool IsStandard(BaseWEBEditionName self, string dbName) => self.CheckBillNid(self, dbName);
    }
}
