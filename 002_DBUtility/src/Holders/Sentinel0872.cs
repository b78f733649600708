using Model.JsonClass;

namespace Holders
{
    public static class Sentinel0872
    {
        public static void Assign(ReportFrmPushData model, string value) => model.BuyBillTotal = value;
    }
}
