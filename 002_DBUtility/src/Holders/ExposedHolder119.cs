using Model.JsonClass;

namespace Holders
{
    public static class ExposedHolder119
    {
        public static BillIndexGM Get(SubmitCompletionBillDataByGraspGM model) => model.billIndex;
    }
}
