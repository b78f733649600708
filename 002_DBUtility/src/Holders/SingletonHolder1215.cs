using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder1215
    {
        public static string Invoke(SubmitPickBillData.ChildDataItem row) => row.HOUSE;
    }
}
