using Model.GetAPARStrModel;
using Model.JsonClass;

namespace Holders
{
    public static class ModelFieldReader
    {
        public static string Read(KHTGetAPARCheckBillDataOfATypeBill model) => model.BillNoOfAType;
        public static string Read(GetBTypeLendPTypeReportObject model) => model.EndDate;
    }
}
