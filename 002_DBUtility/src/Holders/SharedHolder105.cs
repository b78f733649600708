using Model.JsonClass;

namespace Holders
{
    public static class SharedHolder105
    {
        public static string GetAwSequence(GraspBillDlyAccountObject model) => model.AwSequence;
    }
}
