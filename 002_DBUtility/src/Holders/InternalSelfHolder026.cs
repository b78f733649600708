using DBUtility.WEBEditionName;

namespace Holders
{
    public static class InternalSelfHolder026
    {
        public static string[] Get(BaseWEBEditionName self, string dbName) => self.GetDisplayFields(dbName);
        public static string[] Invoke(BaseWEBEditionName self, string dbName) => self.GetDisplayFields(dbName);
    }
}
