using Model;

namespace Holders
{
    public static class SlotHolder120
    {
        public static string Read(BelratorUpdateCustomerObject m) => m.Value05;
    }
}
