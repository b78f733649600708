using Model.JsonClass;

namespace Holders
{
    public static class SelfInstanceHolder023
    {
        public static void Assign(ReportFrmPushData data, string value) => data.RPDDPACount = value;
    }
}
