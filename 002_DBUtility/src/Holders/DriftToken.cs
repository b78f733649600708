using Model.JsonClass;

namespace Holders
{
    public static class DriftToken
    {
        public static string Get(GetProcurementDetailObject back) => back.MonthDate;
    }
}
