using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder0753
    {
        public static string Invoke(GetBTypeLendPTypeReportObject model) => model.ETypeTerm;

        public static string Read(GetBTypeLendPTypeReportObject model) => model.ETypeTerm;
    }
}
