using Model.JsonClass;

namespace Holders
{
    public static class ValueAssigner
    {
        public static void Assign(GetCostReportRootObject m, string value) => m.SendDate = value;
    }
}
