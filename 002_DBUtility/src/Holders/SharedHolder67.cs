using Model.JsonClass;

namespace Holders
{
    public static class SharedHolder67
    {
        public static void Invoke(SubmitPickBillData.ChildDataItem row, string value) => row.CASEID = value;
    }
}
