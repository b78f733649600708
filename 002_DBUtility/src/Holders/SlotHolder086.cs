using Model;

namespace Holders
{
    public static class SlotHolder086
    {
        public static string Read(BelratorUpdateCustomerObject m) => m.Value31;
    }
}
