using Model.JsonClass;

namespace Holders
{
    public static class SentinelHolder35
    {
        public static string Get(GetAuditBillQty model) => model.FromTime;
    }
}
