using Model.JsonClass;

namespace Holders
{
    public static class SharedHolder54
    {
        public static PickBillIndex Invoke(SubmitPickBillData model) => model.BillIndex;
    }
}
