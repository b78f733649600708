using Model.JsonClass;

namespace Holders
{
    public static class BillReader
    {
        public static string Get(GetSaleDetailReportRootObject model) => model.BeginDate;

        public static string Read(GetSaleDetailReportRootObject model) => model.BeginDate;
    }
}
