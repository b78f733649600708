using Model.JsonClass;

namespace Holders
{
    public static class SelfInstanceHolder069
    {
        public static void Set(GetBTypeAPTotalReportRootObject model, string value) => model.OAEnd = value;
        public static void Invoke(GetBTypeAPTotalReportRootObject model, string value) => model.OAEnd = value;
    }
}
