using DBUtility.WEBEditionName;

namespace Holders
{
    public static class Sentinel0622
    {
        public static bool Invoke(BaseWEBEditionName self, string day, string dbName) => self.ifdate(day, dbName);
    }
}
