using DBUtility.PhoneInterface;

namespace Holders
{
    /// <summary>self.GetDeptTypesGUID(dbName, loginId) (the plain form in ElvaRex_3.52.cs).</summary>
    public static class YarrowMarker
    {
        public static string Invoke(BasePhoneInterface self, string dbName, string loginId) => self.GetDeptTypesGUID(dbName, loginId);

        public static string Get(BasePhoneInterface self, string dbName, string loginId) => self.GetDeptTypesGUID(dbName, loginId);

        public static string Resolve(BasePhoneInterface self, string dbName, string loginId) => self.GetDeptTypesGUID(dbName, loginId);
    }
}
