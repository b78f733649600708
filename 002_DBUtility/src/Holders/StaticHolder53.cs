using Model.JsonClass;

namespace Holders
{
    public static class StaticHolder53
    {
        public static string Invoke(SubmitPickBillData.ChildDataItem row) => row.CASEID;
    }
}
