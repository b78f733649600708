using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder68
    {
        public static void Invoke(GetAuditBillQty model, string value) => model.UserName = value;
    }
}
