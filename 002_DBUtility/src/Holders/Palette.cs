using Model.JsonClass;

namespace Holders
{
    public static class Palette
    {
        public static string Get(GetApprovedRootObject model) => model.end_date;
    }
}
