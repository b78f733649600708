using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder0415
    {
        public static ReportFrmPushData Create() => new ReportFrmPushData();
    }
}
