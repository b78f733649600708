using DBUtility.PhoneInterface;

namespace Holders
{
    public static class PriorReceivableReader
    {
        public static decimal Compute(ElvaRex_3 self, string dbName, string startTime, string btypeId) => self.GetReceivBeforeData(dbName, startTime, btypeId);
    }
}
