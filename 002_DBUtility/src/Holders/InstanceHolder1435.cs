using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder1435
    {
        public static string Invoke(SubmitPickBillData.ChildDataItem row) => row.CAUSESNO;
    }
}
