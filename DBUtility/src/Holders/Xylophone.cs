using DBUtility.WEBEditionName;

namespace Holders
{
    /// <summary>self.BoolUntitledFW(dbName) (second step of ERPA8Top_98_3.PromoPtypeAndEtype.cs InsertIntoPromo).</summary>
    public static class Xylophone
    {
        internal static bool CreateTable(ElvaRex_3 self, string dbName) => self.BoolUntitledFW(dbName);
    }
}
