using Model.JsonClass;

namespace Holders
{
    public static class SharedHolder032
    {
        public static string GetHid(GraspBillDlyAccountObject model) => model.Hid;
    }
}
