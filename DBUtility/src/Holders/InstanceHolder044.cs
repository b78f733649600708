using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder044
    {
        public static string Invoke(SubmitPickBillData.ChildDataItem row) => row.DAYBILLNO;
    }
}
