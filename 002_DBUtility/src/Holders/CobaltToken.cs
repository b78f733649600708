using Model;

namespace Holders
{
    public static class CobaltToken
    {
        public static string Read(BelratorUpdateCustomerObject model) => model.Value47;
    }
}
