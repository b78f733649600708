using DBUtility.PhoneInterface;

namespace Holders
{
    /// <summary>self.GetUserDeptId(dbName, loginId), as the plain twin ERPA8Top_98_3.30 GetAuditProgress does.</summary>
    public static class LotusMarker
    {
        public static string Build(BasePhoneInterface self, string dbName, string loginId) => self.GetUserDeptId(dbName, loginId);
        public static string Resolve(BasePhoneInterface self, string dbName, string loginId) => self.GetUserDeptId(dbName, loginId);
        public static string Invoke(BasePhoneInterface self, string dbName, string loginId) => self.GetUserDeptId(dbName, loginId);
    }
}
