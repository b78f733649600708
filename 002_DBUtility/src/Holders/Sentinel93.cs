using DBUtility.PhoneInterface;

namespace Holders
{
    public static class Sentinel93
    {
        public static string Invoke(BasePhoneInterface self, string version, string colName) => self.GetBillType(version, colName);
        public static string Resolve(BasePhoneInterface self, string version, string colName) => self.GetBillType(version, colName);
    }
}
