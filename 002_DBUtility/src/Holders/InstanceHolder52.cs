using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder52
    {
        public static void Invoke(SubmitPickBillData.ChildDataItem row, string value) => row.SNO = value;
    }
}
