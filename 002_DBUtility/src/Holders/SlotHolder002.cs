using Model;

namespace Holders
{
    public static class SlotHolder002
    {
        public static string Read(BelratorUpdateCustomerObject m) => m.Value61;
    }
}
