using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder1013
    {
        public static string GetValue(EmpSaleCollectionReportModel model) => model.ETypeID;
    }
}
