using DBUtility.PhoneInterface;

namespace Holders
{
    public static class SingletonHolder08
    {
        public static string GetShopID(BasePhoneInterface self, string dbName) => self.GetTypes(dbName);
        public static string Invoke(BasePhoneInterface self, string dbName) => self.GetTypes(dbName);
        public static string Resolve(BasePhoneInterface self, string dbName) => self.GetTypes(dbName);
    }
}
