using DBUtility.WEBEditionName;

namespace Holders
{
    /// <summary>self.BoolPtomoLengthClass(dbName) (last step of ERPA8Top_98_3.PromoPtypeAndEtype.cs InsertIntoPromo).</summary>
    public static class StaticHolder49
    {
        internal static bool CreateTable(ElvaRex_3 self, string dbName) => self.BoolPtomoLengthClass(dbName);
    }
}
