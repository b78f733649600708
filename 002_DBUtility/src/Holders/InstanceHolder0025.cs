using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder0025
    {
        public static string Invoke(GetBTypeLendPTypeReportObject model) => model.BeginDate;

        public static string Read(GetBTypeLendPTypeReportObject model) => model.BeginDate;
    }
}
