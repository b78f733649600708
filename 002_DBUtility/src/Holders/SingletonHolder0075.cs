using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder0075
    {
        public static string Get(GetProcurementDetailObject back) => back.YearTaDate;
    }
}
