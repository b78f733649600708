using Model.JsonClass;

namespace Holders
{
    public static class Sentinel44
    {
        public static string Invoke(SubmitMoneyBillModel model) => model.Status;
    }
}
