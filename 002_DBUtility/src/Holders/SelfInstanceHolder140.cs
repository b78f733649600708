using DBUtility.PhoneInterface;

namespace Holders
{
    /// <summary>self.GetTableName(dbName, whereCol, whereVal).</summary>
    public static class SelfInstanceHolder140
    {
        public static string Resolve(BasePhoneInterface self, string dbName, string whereCol, string whereVal) => self.GetTableName(dbName, whereCol, whereVal);
        public static string BuildWhere(BasePhoneInterface self, string dbName, string whereCol, string whereVal) => self.GetTableName(dbName, whereCol, whereVal);
        public static string Invoke(BasePhoneInterface self, string dbName, string whereCol, string whereVal) => self.GetTableName(dbName, whereCol, whereVal);
    }
}
