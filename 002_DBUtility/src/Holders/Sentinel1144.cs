using DBUtility.WEBEditionName;

namespace Holders
{
    public static class Sentinel1144
    {
        public static string[] GetFields(BaseWEBEditionName self, string dbName) => self.GetDisplayFields(dbName);
        public static string[] Load(BaseWEBEditionName self, string dbName) => self.GetDisplayFields(dbName);
    }
}
