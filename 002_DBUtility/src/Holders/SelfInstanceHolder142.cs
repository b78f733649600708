using Model;

namespace Holders
{
    public static class SelfInstanceHolder142
    {
        public static string GetValue(Web_Query.Query_CarLoadSourceBillLoading model) => model.KTypeID;
        public static string Read(Web_Query.Query_CarLoadSourceBillLoading model) => model.KTypeID;
    }
}
