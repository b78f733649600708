using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder1193
    {
        public static string Read(GetATypeTotalDetailReportRootObject model) => model.BillDate;
    }
}
