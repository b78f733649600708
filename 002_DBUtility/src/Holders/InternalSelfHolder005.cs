using DBUtility.PhoneInterface;

namespace Holders
{
    /// <summary>self.GetDispatchBillMode(dbName) (the FqMode setting the dispatch code tests).</summary>
    public static class InternalSelfHolder005
    {
        public static string Apply(BasePhoneInterface self, string dbName) => self.GetDispatchBillMode(dbName);
        public static string Resolve(BasePhoneInterface self, string dbName) => self.GetDispatchBillMode(dbName);
        public static string Invoke(BasePhoneInterface self, string dbName) => self.GetDispatchBillMode(dbName);
    }
}
