using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder1203
    {
        public static string GetValue(EmpSaleCollectionReportModel m) => m.EmpID;
    }
}
