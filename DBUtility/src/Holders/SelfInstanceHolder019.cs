using DBUtility.WEBEditionName;

namespace Holders
{
    public static class SelfInstanceHolder019
    {
        internal static bool Invoke(WebEditionQueryProvider self, string dbName) => self.BoolPtomoLengthClass(dbName);
    }
}
