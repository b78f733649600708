using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder0843
    {
        public static void Assign(ReportFrmPushData model, string value) => model.BuyBillCount = value;
    }
}
