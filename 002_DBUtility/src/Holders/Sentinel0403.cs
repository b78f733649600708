using Model.JsonClass;

namespace Holders
{
    public static class Sentinel0403
    {
        public static string Select(GetBTypeBusinessReportObject model) => model.uid;
    }
}
