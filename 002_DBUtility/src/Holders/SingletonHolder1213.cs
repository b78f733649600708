using DBUtility.WEBEditionName;

namespace Holders
{
    public static class SingletonHolder1213
    {
        public static string Invoke(BaseWEBEditionName self, string dbName) => self.GetZHOUQI(dbName);
    }
}
