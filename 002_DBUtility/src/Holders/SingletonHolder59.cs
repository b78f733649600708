using Model;

namespace Holders
{
    public static class SingletonHolder59
    {
        public static Belrator_UpimageDetaModel Create() => new Belrator_UpimageDetaModel();
    }
}
