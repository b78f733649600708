using Model;

namespace Holders
{
    /// <summary>The empty starting value of a detail variable (each use assigns a new model before reading it).</summary>
    public static class NullUpimageDetail
    {
        public static Belrator_UpimageDetaModel Detail => null;
    }
}
