using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder0683
    {
        public static string Invoke(SubmitPickBillData.ChildDataItem row) => row.ORDERLOT;
    }
}
