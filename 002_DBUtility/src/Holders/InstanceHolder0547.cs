using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder0547
    {
        public static string GetConnection(GraspBillDlyAccountObject model) => model.DbName;
    }
}
