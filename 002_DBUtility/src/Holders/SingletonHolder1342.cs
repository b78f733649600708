using DBUtility.WEBEditionName;

namespace Holders
{
    public static class SingletonHolder1342
    {
        public static string Lookup(BaseWEBEditionName self, string weeks, string dbName) => self.ifdatecount(weeks, dbName);

        public static string Query(BaseWEBEditionName self, string weeks, string dbName) => self.ifdatecount(weeks, dbName);
    }
}
