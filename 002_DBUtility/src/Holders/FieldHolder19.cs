using Model.JsonClass;

namespace Holders
{
    public static class FieldHolder19
    {
        public static string Invoke(SubmitPickBillData.ChildDataItem row) => row.STOCKTYPE;
    }
}
