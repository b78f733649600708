using Model.JsonClass;

namespace Holders
{
    public static class SharedHolder76
    {
        public static string Get(GetBillReportOfBillHeadObject model) => model.Payment;
        public static string Invoke(GetBillReportOfBillHeadObject model) => model.Payment;
    }
}
