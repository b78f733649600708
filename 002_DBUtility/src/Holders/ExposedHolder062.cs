using Model.JsonClass;

namespace Holders
{
    public static class ExposedHolder062
    {
        public static void Assign(ReportFrmPushData model, string value) => model.ReportDeleteTotal = value;
    }
}
