using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder0227
    {
        public static string Get(AddNewBtypeRootObject model) => model.Remark;
    }
}
