using Model;

namespace Holders
{
    public static class AnchorToken
    {
        public static string GetValue(Web_Query.Query_CarLoadSourceBillLoading model) => model.BillCode;
    }
}
