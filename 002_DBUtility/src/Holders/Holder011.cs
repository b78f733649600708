using Model.JsonClass;

namespace Holders
{
    public static class Holder011
    {
        public static string Get(GetApprovedRootObject model) => model.types;
    }
}
