using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder0522
    {
        public static string Invoke(SubmitPickBillData.ChildDataItem row) => row.COMPANY;
    }
}
