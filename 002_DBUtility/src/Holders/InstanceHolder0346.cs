using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder0346
    {
        public static string Invoke(SubmitPickBillData.ChildDataItem row) => row.COMMODITYCODE;
    }
}
