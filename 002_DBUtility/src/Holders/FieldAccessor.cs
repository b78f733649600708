using Model;

namespace Holders
{
    public static class FieldAccessor
    {
        public static string GetValue(Web_Query.Query_CarLoadSourceBillLoading model) => model.BillCode;
    }
}
