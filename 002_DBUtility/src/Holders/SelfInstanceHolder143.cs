using Model.JsonClass;

namespace Holders
{
    public static class SelfInstanceHolder143
    {
        public static string Get(GetProcurementDetailObject back) => back.EndDate;
    }
}
