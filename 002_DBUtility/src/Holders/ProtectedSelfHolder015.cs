using Model;

namespace Holders
{
    public static class ProtectedSelfHolder015
    {
        public static string Read(BelratorUpdateCustomerObject model) => model.BTypeId;
    }
}
