using Model.JsonClass;

namespace Holders
{
    public static class SelfInstanceHolder133
    {
        public static string Read(GetCostReportRootObject model) => model.SendDate;
    }
}
