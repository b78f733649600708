using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder0484
    {
        public static string Invoke(SubmitMoneyBillModel model) => model.SHTabName;
    }
}
