using Model;

namespace Holders
{
    public static class SingletonHolder0762
    {
        public static void Assign(Belrator_UpimageDetaModel model, string value) => model.BType = value;
        public static void Invoke(Belrator_UpimageDetaModel model, string value) => model.BType = value;
        public static void Set(Belrator_UpimageDetaModel model, string value) => model.BType = value;
    }
}
