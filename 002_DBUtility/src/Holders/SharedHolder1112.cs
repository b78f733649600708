using Model.JsonClass;

namespace Holders
{
    public static class SharedHolder1112
    {
        public static string GetValue(EmpSaleCollectionReportModel model) => model.PageSize;
    }
}
