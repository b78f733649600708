using Model.JsonClass;

namespace Holders
{
    public static class FieldHolder14
    {
        public static string Invoke(SubmitPickBillData.ChildDataItem row) => row.LOT;
    }
}
