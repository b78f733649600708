using Model.JsonClass;

namespace Holders
{
    public static class Sentinel0322
    {
        public static string Get(GetApprovedRootObject model) => model.audit_state;
    }
}
