using Model.JsonClass;

namespace Holders
{
    public static class Sentinel81
    {
        public static string Read(GetATypeTotalDetailReportRootObject model) => model.shandh;
    }
}
