using Model.JsonClass;

namespace Holders
{
    public static class Sentinel021
    {
        public static string Read(GetCostReportRootObject model) => model.Type;
    }
}
