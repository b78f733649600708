using Model.JsonClass;

namespace Holders
{
    public static class Resin
    {
        public static string Invoke(SubmitPickBillData.ChildDataItem row) => row.SNO;
    }
}
