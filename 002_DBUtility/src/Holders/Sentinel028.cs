using DBUtility.WEBEditionName;

namespace Holders
{
    public static class Sentinel028
    {
        public static string[] GetValues(BaseWEBEditionName self, string dbName) => self.GetDisplayFields(dbName);
    }
}
