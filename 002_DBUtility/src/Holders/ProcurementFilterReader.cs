using Model.JsonClass;

namespace Holders
{
    public static class ProcurementFilterReader
    {
        public static string Get(GetProcurementDetailObject back) => back.PUT;
    }
}
