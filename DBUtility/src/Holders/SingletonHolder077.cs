using DBUtility.WEBEditionName;

namespace Holders
{
    public static class SingletonHolder077
    {
        public static string Fetch(BaseWEBEditionName self, string billType, string dbName) => self.GetBillTypeID(billType, dbName);
    }
}
