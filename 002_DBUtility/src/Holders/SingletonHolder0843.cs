using Model;

namespace Holders
{
    public static class SingletonHolder0843
    {
        public static void Assign(Belrator_UpimageDetaModel model, string value) => model.pagetype = value;
        public static void Invoke(Belrator_UpimageDetaModel model, string value) => model.pagetype = value;
        public static void Set(Belrator_UpimageDetaModel model, string value) => model.pagetype = value;
    }
}
