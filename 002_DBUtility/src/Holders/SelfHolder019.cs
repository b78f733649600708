using Model.JsonClass;

namespace Holders
{
    public static class SelfHolder019
    {
        public static void Assign(ReportFrmPushData data, string value) => data.LingliaoNewTotal = value;
    }
}
