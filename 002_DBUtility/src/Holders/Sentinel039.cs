using Model.JsonClass;

namespace Holders
{
    public static class Sentinel039
    {
        public static string Read(GetInventoryWarnReportObject model) => model.DBName;
    }
}
