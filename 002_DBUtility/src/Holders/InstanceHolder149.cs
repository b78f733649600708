using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder149
    {
        public static void Set(DispatchWriteGraspBillModel model, string value) => model.p_Operationtype = value;
    }
}
