using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder0215
    {
        public static string GetValue(EmpSaleCollectionReportModel model) => model.IsBalance;
    }
}
