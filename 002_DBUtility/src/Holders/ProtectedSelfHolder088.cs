using DBUtility.WEBEditionName;

namespace Holders
{
    public static class ProtectedSelfHolder088
    {
        public static bool Invoke(BaseWEBEditionName self, string weeks, string dbName) => self.ifweeks(weeks, dbName);
    }
}
