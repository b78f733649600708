using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder1178
    {
        public static string Invoke(SubmitPickBillData.ChildDataItem row) => row.WLNO;
    }
}
