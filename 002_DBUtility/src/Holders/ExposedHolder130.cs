using Model.JsonClass;

namespace Holders
{
    public static class ExposedHolder130
    {
        public static string Get(GetStockDetailReportRootObject model) => model.DepartmentID;

        public static string GetValue(GetStockDetailReportRootObject model) => model.DepartmentID;
    }
}
