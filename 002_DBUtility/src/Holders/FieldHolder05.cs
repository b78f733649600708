using Model.JsonClass;

namespace Holders
{
    public static class FieldHolder05
    {
        public static string Invoke(SubmitPickBillData.ChildDataItem row) => row.OUTBILLNO;
    }
}
