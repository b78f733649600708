using Model.JsonClass;

namespace Holders
{
    public static class SelfInstanceHolder044
    {
        public static string Get(GetProcurementDetailObject back) => back.CreatorName;
    }
}
