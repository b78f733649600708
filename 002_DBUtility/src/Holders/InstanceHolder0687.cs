using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder0687
    {
        public static string Get(AddNewBtypeRootObject model) => model.UserCode;
    }
}
