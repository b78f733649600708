using Model.JsonClass;

namespace Holders
{
    public static class RemarkReader
    {
        public static string Read(EmpSaleCollectionReportModel model) => model.Remark;
    }
}
