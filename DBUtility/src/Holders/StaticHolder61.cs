using DBUtility.WEBEditionName;

namespace Holders
{
    /// <summary>self.BoolEtomoEtype(...) (ERPA8Top_98_3.PromoPtypeAndEtype.cs GetPromoEtype).</summary>
    public static class StaticHolder61
    {
        internal static bool Invoke(WebEditionQueryProvider self, string btypeid, string billNid, string dbName, string billType, string typeUseruuID) => self.BoolEtomoEtype(btypeid, billNid, dbName, billType, typeUseruuID);
    }
}
