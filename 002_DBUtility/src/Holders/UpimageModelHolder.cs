using Model;

namespace Holders
{
    public static class UpimageModelHolder
    {
            public static Belrator_UpimageModel Upimage { get; set; }

}
}
