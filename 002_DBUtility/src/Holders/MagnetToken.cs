using Model;

namespace Holders
{
    public static class MagnetToken
    {
        public static string GetValue(Web_Query.Query_CarLoadSourceBillLoading model) => model.BeginDate;
        public static string Read(Web_Query.Query_CarLoadSourceBillLoading model) => model.BeginDate;
    }
}
