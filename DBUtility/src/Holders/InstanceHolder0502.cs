using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder0502
    {
        public static void Invoke(SubmitPickBillData.ChildDataItem row, string value) => row.PALLETID = value;
    }
}
