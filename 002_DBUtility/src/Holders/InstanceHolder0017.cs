using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder0017
    {
        public static string Invoke(SubmitPickBillData.ChildDataItem row) => row.SUPORGNO;
    }
}
