using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder1425
    {
        public static string Invoke(SubmitMoneyBillModel model) => model.LoginUser;
    }
}
