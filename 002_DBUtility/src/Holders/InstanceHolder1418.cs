using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder1418
    {
        public static string GetValue(EmpSaleCollectionReportModel model) => model.DbName;
    }
}
