using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder130
    {
        public static string Read(GetBTypeLendPTypeReportObject model) => model.BTypeTerm;
        public static string Invoke(GetBTypeLendPTypeReportObject model) => model.BTypeTerm;
    }
}
