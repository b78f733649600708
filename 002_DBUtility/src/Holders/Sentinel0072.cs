using Model.JsonClass;

namespace Holders
{
    public static class Sentinel0072
    {
        public static string Read(GetInventoryWarnReportObject model) => model.StaffID;
    }
}
