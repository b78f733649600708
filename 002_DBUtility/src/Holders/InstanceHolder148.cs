using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder148
    {
        public static string GetIsMaxBillCodeChange(GraspBillDlyAccountObject model) => model.IsMaxBillCodeChange;
    }
}
