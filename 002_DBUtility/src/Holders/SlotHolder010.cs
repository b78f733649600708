using Model.JsonClass;

namespace Holders
{
    public static class SlotHolder010
    {
        public static string Invoke(SubmitPickBillData.ChildDataItem row) => row.QUANTITY;
    }
}
