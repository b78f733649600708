using Model.JsonClass;

namespace Holders
{
    public static class SelfInstanceHolder104
    {
        public static string Invoke(SubmitPickBillData.ChildDataItem row) => row.EXPDATE;
    }
}
