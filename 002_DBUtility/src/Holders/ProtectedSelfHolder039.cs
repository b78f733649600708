using Model;

namespace Holders
{
    public static class ProtectedSelfHolder039
    {
        public static string Read(BelratorUpdateCustomerObject model) => model.salesStatus;
    }
}
