using Model.JsonClass;

namespace Holders
{
    public static class OysterToken
    {
        public static string Get(GetProcurementDetailObject back) => back.StatType;
    }
}
