using Model.JsonClass;

namespace Holders
{
    public static class ExposedHolder035
    {
        public static void Invoke(SubmitPickBillData.ChildDataItem row, string value) => row.SEQNO = value;
    }
}
