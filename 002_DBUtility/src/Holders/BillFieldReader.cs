using Model;

namespace Holders
{
    public static class BillFieldReader
    {
        public static string Read(Web_Query.Query_CarLoadSourceBillLoading model) => model.BillCode;
    }
}
