using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder0204
    {
        public static string Read(GetInventoryWarnReportObject model) => model.WarnType;
    }
}
