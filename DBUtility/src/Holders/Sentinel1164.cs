using DBUtility.WEBEditionName;

namespace Holders
{
    public static class Sentinel1164
    {
        internal static bool Invoke(WebEditionQueryProvider self, string dbName) => self.BoolUntitledFW(dbName);
    }
}
