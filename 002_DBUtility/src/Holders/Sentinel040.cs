using Model.JsonClass;

namespace Holders
{
    public static class Sentinel040
    {
        public static string Invoke(GetBTypeLendPTypeReportObject model) => model.BillType;
        public static string Read(GetBTypeLendPTypeReportObject model) => model.BillType;
    }
}
