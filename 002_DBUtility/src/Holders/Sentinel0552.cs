using Model;

namespace Holders
{
    public static class Sentinel0552
    {
        public static string Read(BelratorUpdateCustomerObject model) => model.Value07;
    }
}
