using Model;

namespace Holders
{
    public static class Sentinel0763
    {
        public static string Read(BelratorUpdateCustomerObject model) => model.Value43;
    }
}
