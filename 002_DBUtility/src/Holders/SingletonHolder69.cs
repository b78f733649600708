using DBUtility.PhoneInterface;

namespace Holders
{
    public static class SingletonHolder69
    {
        public static string Invoke(BasePhoneInterface self, string dbName, string billId, string billType) => self.IsDispatchUserBill(dbName, billId, billType);
    }
}
