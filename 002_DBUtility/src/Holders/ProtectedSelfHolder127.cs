using Model.JsonClass;

namespace Holders
{
    public static class ProtectedSelfHolder127
    {
        public static string Read(GetSaleDetailReportRootObject model) => model.Type;
        public static string Get(GetSaleDetailReportRootObject model) => model.Type;
    }
}
