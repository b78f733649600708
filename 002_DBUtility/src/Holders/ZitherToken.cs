using Model.JsonClass;

namespace Holders
{
    public static class ZitherToken
    {
        public static BillIndexPick Get(SubmitPickBillDataByGraspGM m) => m.BillIndex;
    }
}
