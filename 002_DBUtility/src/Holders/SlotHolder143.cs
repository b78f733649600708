using Model.JsonClass;

namespace Holders
{
    public static class SlotHolder143
    {
        public static string Invoke(GetBTypeAPTotalReportRootObject m) => m.KeyWord;
    }
}
