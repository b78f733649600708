using Model;

namespace Holders
{
    public static class Sentinel1042
    {
        public static void Assign(Belrator_UpimageDetaModel model, string value) => model.baDesc = value;
        public static void Invoke(Belrator_UpimageDetaModel model, string value) => model.baDesc = value;
        public static void Set(Belrator_UpimageDetaModel model, string value) => model.baDesc = value;
    }
}
