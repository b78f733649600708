using Model.JsonClass;

namespace Holders
{
    public static class RudderToken
    {
        public static void Assign(ReportFrmPushData data, string value) => data.ReportModifyTotal = value;
    }
}
