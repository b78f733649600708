using Model;

namespace Holders
{
    public static class Sentinel129
    {
        public static string GetValue(Web_Query.Query_CarLoadSourceBillLoading model) => model.licenseplatenumber;
        public static string Read(Web_Query.Query_CarLoadSourceBillLoading model) => model.licenseplatenumber;
    }
}
