using Model;

namespace Holders
{
    public static class Foundry
    {
        public static string Read(BelratorUpdateCustomerObject model) => model.Value45;
    }
}
