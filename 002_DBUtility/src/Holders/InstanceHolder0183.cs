using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder0183
    {
        public static string Invoke(SubmitMoneyBillModel model) => model.UserCode;
    }
}
