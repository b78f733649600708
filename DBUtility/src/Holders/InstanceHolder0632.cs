using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder0632
    {
        public static void Assign(ReportFrmPushData model, string value) => model.ReportCount = value;
    }
}
