using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder0513
    {
        public static string Get(GetSignDetailBySignID model) => model.Sign01;
    }
}
