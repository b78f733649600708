using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder1024
    {
        public static string GetValue(EmpSaleCollectionReportModel model) => model.DateS;
    }
}
