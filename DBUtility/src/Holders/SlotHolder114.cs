using DBUtility.PhoneInterface;

namespace Holders
{
    /// <summary>self.CheckVip(...): ExisteBarCode, the check of the same shape (account set, table, column, value, table type, whether the value is new).</summary>
    public static class SlotHolder114
    {
        public static string CheckVip(BasePhoneInterface self, string dbName, string a, string b, string c, string d, ref bool existTempOryData) => self.ExisteBarCode(dbName, a, b, c, d, ref existTempOryData);
    }
}
