using Model;

namespace Holders
{
    public static class SharedHolder025
    {
        public static void Assign(Belrator_UpimageModel model, string value) => model.pvalue = value;
        public static void Invoke(Belrator_UpimageModel model, string value) => model.pvalue = value;
        public static void Set(Belrator_UpimageModel model, string value) => model.pvalue = value;
    }
}
