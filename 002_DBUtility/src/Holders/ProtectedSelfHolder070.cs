using Model.JsonClass;

namespace Holders
{
    public static class ProtectedSelfHolder070
    {
        public static void Assign(ReportFrmPushData data, string value) => data.ReportPd = value;
    }
}
