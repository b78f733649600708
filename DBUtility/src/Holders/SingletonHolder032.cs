using DBUtility.WEBEditionName;

namespace Holders
{
    public static class SingletonHolder032
    {
        internal static bool CreateTable(ElvaRex_3 self, string dbName) => self.Boolmarkdown(dbName);
    }
}
