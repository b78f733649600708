using Model.JsonClass;

namespace Holders
{
    public static class Sentinel096
    {
        public static void Set(GetBTypeAPTotalLinearReportRootObject model, string value) => model.OAEnd = value;
    }
}
