using DBUtility.PhoneInterface;

namespace Holders
{
    public static class Sentinel144
    {
        public static string Get(BasePhoneInterface self, string dbName) => self.GetDeptTypesGUIDList(dbName);
        public static string Invoke(BasePhoneInterface self, string dbName) => self.GetDeptTypesGUIDList(dbName);
        public static string Resolve(BasePhoneInterface self, string dbName) => self.GetDeptTypesGUIDList(dbName);
    }
}
