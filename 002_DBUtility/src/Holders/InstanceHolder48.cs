using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder48
    {
        public static void Assign(ReportFrmPushData data, string value) => data.LingliaoCount = value;
    }
}
