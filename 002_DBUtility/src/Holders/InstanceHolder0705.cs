using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder0705
    {
        public static string Invoke(GetBillGatherData model) => model.BillType;
    }
}
