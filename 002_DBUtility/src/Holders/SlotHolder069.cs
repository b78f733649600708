using Model.JsonClass;

namespace Holders
{
    public static class SlotHolder069
    {
        public static string Invoke(GetEmployeeSaleReportRootObject m) => m.EndDate;
    }
}
