using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder1436
    {
        public static string Get(GetProcurementDetailObject back) => back.StartDate;
    }
}
