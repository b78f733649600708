using Model;

namespace Holders
{
    public static class InstanceHolder0765
    {
        public static void Set(Belrator_XGPushModel model, string value) => model.BusinessType = value;

        public static void SetModuleName(Belrator_XGPushModel model, string value) => model.BusinessType = value;
    }
}
