using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder0426
    {
        public static string Get(AddNewBtypeRootObject model) => model.VipDate;
    }
}
