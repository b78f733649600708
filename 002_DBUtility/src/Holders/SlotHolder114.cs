using DBUtility.PhoneInterface;

namespace Holders
{
    /// <summary>self.CheckVip(...) (the call site names the method; its body is defined nowhere yet).</summary>
    public static class SlotHolder114
    {
        public static string CheckVip(BasePhoneInterface self, string dbName, string a, string b, string c, string d, ref bool existTempOryData) => self.CheckVip(dbName, a, b, c, d, ref existTempOryData);
    }
}
