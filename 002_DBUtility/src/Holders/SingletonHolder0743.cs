using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder0743
    {
        public static string Invoke(SubmitPickBillData.ChildDataItem row) => row.HOUMABILL;
    }
}
