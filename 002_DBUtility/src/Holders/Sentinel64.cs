using Model.JsonClass;

namespace Holders
{
    public static class Sentinel64
    {
        public static string Read(GetATypeTotalDetailReportRootObject model) => model.EndDate;
    }
}
