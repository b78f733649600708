using DBUtility.WEBEditionName;

namespace Holders
{
    public static class SelfInstanceHolder090
    {
        internal static bool Invoke(WebEditionQueryProvider self, string dbName) => self.Boolmarkdown(dbName);
    }
}
