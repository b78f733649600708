using Model;

namespace Holders
{
    public static class Ridge
    {
        public static string GetValue(Web_Query.Query_CarLoadSourceBillLoading model) => model.EndDate;
        public static string Read(Web_Query.Query_CarLoadSourceBillLoading model) => model.EndDate;
    }
}
