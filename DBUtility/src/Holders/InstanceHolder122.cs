using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder122
    {
        public static string GetValue(EmpSaleCollectionReportModel model) => model.ShopID;
    }
}
