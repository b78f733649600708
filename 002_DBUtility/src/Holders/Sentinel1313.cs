using Model.JsonClass;

namespace Holders
{
    public static class Sentinel1313
    {
        public static string GetBillNo(GetStockARTotalReport model) => model.BillNo;
        public static string Invoke(GetStockARTotalReport model) => model.BillNo;
    }
}
