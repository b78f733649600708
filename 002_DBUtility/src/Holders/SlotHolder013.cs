using Model;

namespace Holders
{
    public static class SlotHolder013
    {
        public static string Read(BelratorUpdateCustomerObject m) => m.Value33;
    }
}
