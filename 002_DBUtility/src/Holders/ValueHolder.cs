using Model.JsonClass;

namespace Holders
{
    public static class ValueHolder
    {
        public static string Invoke(GetBTypeLendPTypeReportObject m) => m.EndDate;
    }
}
