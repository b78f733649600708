using Model.JsonClass;

namespace Holders
{
    public static class SharedHolder48
    {
        public static string Invoke(SubmitPickBillData.ChildDataItem row) => row.PALLETID;
    }
}
