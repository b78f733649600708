using Model;

namespace Holders
{
    public static class Holder122
    {
        public static string Read(BelratorUpdateCustomerObject model) => model.Value53;
    }
}
