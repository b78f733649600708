using Model.JsonClass;

namespace Holders
{
    public static class SelfHolder015
    {
        public static string Invoke(SubmitPickBillData model) => model.ComId;
    }
}
