using Model.JsonClass;

namespace Holders
{
    public static class Sentinel1064
    {
        public static string GetCustomer(GetReceivableListReportRootObject model) => model.btype_id;
    }
}
