using Model;

namespace Holders
{
    public static class InstanceHolder1246
    {
        public static void SetContent(Belrator_XGPushModel model, string value) => model.Content = value;
        public static void Set(Belrator_XGPushModel model, string value) => model.Content = value;
    }
}
