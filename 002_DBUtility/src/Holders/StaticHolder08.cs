using Model.JsonClass;

namespace Holders
{
    public static class StaticHolder08
    {
        public static string Get(GetAuditBillQty m) => m.BillType;
    }
}
