using Model.JsonClass;

namespace Holders
{
    public static class Holder003
    {
        public static string Invoke(SubmitPickBillData.ChildDataItem row) => row.SEQNO;
    }
}
