using Model;

namespace Holders
{
    public static class JarToken
    {
        public static string GetValue(Web_Query.Query_CarLoadSourceBillLoading model) => model.BillState;
        public static string Read(Web_Query.Query_CarLoadSourceBillLoading model) => model.BillState;
    }
}
