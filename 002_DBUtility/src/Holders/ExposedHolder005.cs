using Model.JsonClass;

namespace Holders
{
    public static class ExposedHolder005
    {
        public static string Get(GetBillReportOfBillHeadObject model) => model.BillType;
        public static string Invoke(GetBillReportOfBillHeadObject model) => model.BillType;
    }
}
