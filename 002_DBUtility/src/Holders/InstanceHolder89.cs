using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder89
    {
        public static string Invoke(RootObject.AuditDataInfo data) => data.Current_user;
    }
}
