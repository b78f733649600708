using Model;

namespace Holders
{
    public static class SelfInstanceHolder066
    {
        public static string Get(Web_Query.Query_CarLoadBtypeSummary model) => model.BillStatus;
        public static string Read(Web_Query.Query_CarLoadBtypeSummary model) => model.BillStatus;
        public static string Invoke(Web_Query.Query_CarLoadBtypeSummary model) => model.BillStatus;
    }
}
