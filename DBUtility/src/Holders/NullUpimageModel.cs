using Model;

namespace Holders
{
    /// <summary>The empty starting value of a model variable (each use assigns a new model before reading it).</summary>
    public static class NullUpimageModel
    {
        public static Belrator_UpimageModel Upimage => null;
    }
}
