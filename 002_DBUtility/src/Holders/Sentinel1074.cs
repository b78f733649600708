using Model.JsonClass;

namespace Holders
{
    public static class Sentinel1074
    {
        public static void Assign(ReportFrmPushData model, string value) => model.StockQty = value;
    }
}
