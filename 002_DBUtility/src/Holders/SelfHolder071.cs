using Model.JsonClass;

namespace Holders
{
    public static class SelfHolder071
    {
        public static string Get(GetApprovedRootObject model) => model.sale_man;
    }
}
