using Model;

namespace Holders
{
    public static class Sentinel1434
    {
        public static void Assign(Belrator_UpimageDetaModel model, string value) => model.baTitle = value;
        public static void Invoke(Belrator_UpimageDetaModel model, string value) => model.baTitle = value;
        public static void Set(Belrator_UpimageDetaModel model, string value) => model.baTitle = value;
    }
}
