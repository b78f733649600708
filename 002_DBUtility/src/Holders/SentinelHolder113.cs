using Model.JsonClass;

namespace Holders
{
    public static class SentinelHolder113
    {
        public static void Set(DispatchWriteGraspBillModel model, string value) => model.BackInAndOutStockEntry = value;
    }
}
