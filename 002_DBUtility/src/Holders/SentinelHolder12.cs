using Model.JsonClass;

namespace Holders
{
    public static class SentinelHolder12
    {
        public static string Invoke(GetBTypeLendPTypeReportObject model) => model.PTypeTerm;
        public static string Read(GetBTypeLendPTypeReportObject model) => model.PTypeTerm;
    }
}
