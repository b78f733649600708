using Model.JsonClass;

namespace Holders
{
    public static class Sentinel7
    {
        public static string Get(GetApprovedRootObject model) => model.project_name;
    }
}
