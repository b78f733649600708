using Model;

namespace Holders
{
    public static class SharedHolder90
    {
        public static void Assign(Belrator_UpimageDetaModel model, string value) => model.baFilePath = value;
        public static void Invoke(Belrator_UpimageDetaModel model, string value) => model.baFilePath = value;
        public static void Set(Belrator_UpimageDetaModel model, string value) => model.baFilePath = value;
    }
}
