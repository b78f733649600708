using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder1343
    {
        public static string Invoke(SubmitPickBillData.ChildDataItem row) => row.ORGNO;
    }
}
