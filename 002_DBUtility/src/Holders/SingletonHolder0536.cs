using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder0536
    {
        public static string Get(GetAuditBillQty model) => model.ToTime;
    }
}
