using Model;

namespace Holders
{
    public static class SentinelHolder114
    {
        public static void Set(Belrator_XGPushModel model, string value) => model.BillID = value;
        public static void SetBillID(Belrator_XGPushModel model, string value) => model.BillID = value;
    }
}
