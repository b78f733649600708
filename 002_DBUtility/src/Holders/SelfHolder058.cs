using Model.JsonClass;

namespace Holders
{
    public static class SelfHolder058
    {
        public static string Get(GetStockDetailReportRootObject model) => model.InvTypeList;
        public static string GetValue(GetStockDetailReportRootObject model) => model.InvTypeList;
    }
}
