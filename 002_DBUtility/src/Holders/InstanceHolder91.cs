using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder91
    {
        public static string Invoke(SubmitMoneyBillModel model) => model.Auditer;
    }
}
