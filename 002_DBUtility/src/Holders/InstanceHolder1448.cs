using DBUtility.PhoneInterface;

namespace Holders
{
    public static class InstanceHolder1448
    {
        public static bool Check(BasePhoneInterface self, string dbName) => self.StockPermissionsFailure(dbName);
    }
}
