using Model.JsonClass;

namespace Holders
{
    public static class ExposedHolder108
    {
        public static string Invoke(SubmitPickBillData.ChildDataItem row) => row.OUTBIN;
    }
}
