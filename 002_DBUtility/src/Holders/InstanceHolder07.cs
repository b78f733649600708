using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder07
    {
        public static void Assign(ReportFrmPushData model, string value) => model.BuyBillQty = value;
    }
}
