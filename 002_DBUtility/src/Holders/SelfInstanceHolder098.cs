using Model.JsonClass;

namespace Holders
{
    public static class SelfInstanceHolder098
    {
        public static string Invoke(GetBTypeLendPTypeReportObject model) => model.Brand;
    }
}
