using Model.JsonClass;

namespace Holders
{
    public static class SelfInstanceHolder123
    {
        public static string Get(GetApprovedRootObject model) => model.remark;
    }
}
