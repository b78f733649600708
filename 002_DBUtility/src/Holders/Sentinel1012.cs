using Model.JsonClass;

namespace Holders
{
    public static class Sentinel1012
    {
        public static string Get(GetBillReportOfBillHeadObject model) => model.BillHeadID;
        public static string Invoke(GetBillReportOfBillHeadObject model) => model.BillHeadID;
    }
}
