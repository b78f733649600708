using Model;

namespace Holders
{
    public static class Sentinel1382
    {
        public static void Apply(PrintARAP model, string value) => model.CustomerName = value;
        public static void Invoke(PrintARAP model, string value) => model.CustomerName = value;
    }
}
