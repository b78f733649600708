using Model.JsonClass;

namespace Holders
{
    public static class Holder016
    {
        public static void Assign(ReportFrmPushData model, string value) => model.ReportAuditTotal = value;
    }
}
