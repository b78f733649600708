using DBUtility.PhoneInterface;

namespace Holders
{
    /// <summary>self.QueryPayableBeforeData(..), a BasePhoneInterface member the call site expects.</summary>
    public static class InstanceHolder1159
    {
        public static decimal QueryPayableBeforeData(BasePhoneInterface self, string dbName, string startDate, string endDate, string customer, string supplier, ref string store) => self.QueryPayableBeforeData(dbName, startDate, endDate, customer, supplier, ref store);
    }
}
