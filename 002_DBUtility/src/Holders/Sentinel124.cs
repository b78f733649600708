using Model.JsonClass;

namespace Holders
{
    public static class Sentinel124
    {
        public static string Invoke(GetBillGatherData model) => model.BillType;
    }
}
