using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder0066
    {
        public static RootObject.AuditDataInfo Invoke(RootObject mode) => mode.data;
    }
}
