using Model.JsonClass;

namespace Holders
{
    public static class SharedHolder101
    {
        public static string Get(GetProcurementDetailObject back) => back.DepartmentID;
    }
}
