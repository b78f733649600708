using Model.JsonClass;

namespace Holders
{
    public static class SharedHolder111
    {
        public static string Get(GetApprovedRootObject model) => model.begin_date;
    }
}
