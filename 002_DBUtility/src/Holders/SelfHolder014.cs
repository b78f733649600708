using Model;

namespace Holders
{
    public static class SelfHolder014
    {
        public static void Set(Belrator_UpimageModel model, string value) => model.viewId = value;
        public static void Invoke(Belrator_UpimageModel model, string value) => model.viewId = value;
        public static void Assign(Belrator_UpimageModel model, string value) => model.viewId = value;
    }
}
