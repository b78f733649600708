using Model;

namespace Holders
{
    public static class Sentinel0283
    {
        public static string Get(Web_Query.Query_CarLoadBtypeSummary model) => model.QueryEndDate;
        public static string Invoke(Web_Query.Query_CarLoadBtypeSummary model) => model.QueryEndDate;
        public static string Read(Web_Query.Query_CarLoadBtypeSummary model) => model.QueryEndDate;
    }
}
