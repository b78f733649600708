using DBUtility.PhoneInterface;

namespace Holders
{
    public static class SingletonHolder108
    {
        public static string Invoke(BasePhoneInterface self, string dbName, string column, string billType) => self.GetFilter_BillReport_OperDateToVoucherDate(dbName, column, billType);
    }
}
