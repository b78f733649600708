using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder0727
    {
        public static void Set(DispatchWriteGraspBillModel model, string value) => model.p_Forwarder = value;
    }
}
