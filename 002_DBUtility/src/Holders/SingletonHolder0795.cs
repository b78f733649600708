using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder0795
    {
        public static string Invoke(SubmitPickBillData.ChildDataItem row) => row.FROMCONTAINER;
    }
}
