using Model;

namespace Holders
{
    public static class InstanceHolder0577
    {
        public static void Set(Belrator_XGPushModel model, string value) => model.DbName = value;

        public static void SetDBName(Belrator_XGPushModel model, string value) => model.DbName = value;
    }
}
