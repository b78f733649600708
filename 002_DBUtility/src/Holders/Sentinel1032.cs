using Model.JsonClass;

namespace Holders
{
    public static class Sentinel1032
    {
        public static void Assign(ReportFrmPushData model, string value) => model.ReportNewTotal = value;
    }
}
