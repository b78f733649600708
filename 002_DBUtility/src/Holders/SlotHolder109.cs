using Model.JsonClass;

namespace Holders
{
    public static class SlotHolder109
    {
        public static string Invoke(SubmitPickBillData.ChildDataItem row) => row.PARTITION;
    }
}
