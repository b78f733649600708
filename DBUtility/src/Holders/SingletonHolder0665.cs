using DBUtility.WEBEditionName;

namespace Holders
{
    public static class SingletonHolder0665
    {
        internal static bool Invoke(WebEditionQueryProvider self, string dbName) => self.CreatePromoPtype(dbName);
    }
}
