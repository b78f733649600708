using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder1465
    {
        public static string Get(SendMessageOpenBill model) => model.CompanyID;
    }
}
