using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder0316
    {
        public static string Get(GetApprovedRootObject model) => model.bill_no;
    }
}
