using Model;

namespace Holders
{
    public static class ImageModelFactory
    {
        public static Belrator_UpimageModel Create() => new Belrator_UpimageModel();
    }
}
