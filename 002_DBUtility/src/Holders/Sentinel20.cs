using Model.JsonClass;

namespace Holders
{
    public static class Sentinel20
    {
        public static string Get(GetAuditBillQty model) => model.status;
    }
}
