using Model.JsonClass;

namespace Holders
{
    public static class SlotHolder003
    {
        public static string Invoke(SubmitMoneyBillModel m) => m.DbName;
    }
}
