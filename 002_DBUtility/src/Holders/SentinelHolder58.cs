using Model;

namespace Holders
{
    public static class SentinelHolder58
    {
        public static void Assign(Belrator_UpimageModel model, string value) => model.babtitle = value;
        public static void Invoke(Belrator_UpimageModel model, string value) => model.babtitle = value;
        public static void Set(Belrator_UpimageModel model, string value) => model.babtitle = value;
    }
}
