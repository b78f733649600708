using Model.JsonClass;

namespace Holders
{
    public static class ProtectedSelfHolder064
    {
        public static void Assign(GetCostReportRootObject model, string value) => model.Limit = value;
    }
}
