using Model;

namespace Holders
{
    public static class Sentinel134
    {
        public static void Assign(Belrator_UpimageModel model, string value) => model.txtUrl = value;
        public static void Invoke(Belrator_UpimageModel model, string value) => model.txtUrl = value;
        public static void Set(Belrator_UpimageModel model, string value) => model.txtUrl = value;
    }
}
