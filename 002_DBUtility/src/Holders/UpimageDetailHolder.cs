using Model;

namespace Holders
{
    public static class UpimageDetailHolder
    {
            public static Belrator_UpimageDetaModel Detail { get; set; }

}
}
