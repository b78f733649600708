using Model.JsonClass;

namespace Holders
{
    public static class Amber
    {
        public static void Set(DispatchWriteGraspBillModel model, string value) => model.p_BillNO = value;
    }
}
