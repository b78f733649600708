using Model;

namespace Holders
{
    public static class SelfInstanceHolder084
    {
        public static string GetValue(Web_Query.Query_CarLoadSourceBillLoading model) => model.LodeID;
        public static string Read(Web_Query.Query_CarLoadSourceBillLoading model) => model.LodeID;
    }
}
