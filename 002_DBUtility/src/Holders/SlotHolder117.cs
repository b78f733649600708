using Model.JsonClass;

namespace Holders
{
    public static class SlotHolder117
    {
        public static string Get(GetBillListByQCodeModel model) => model.XSS;
    }
}
