using Model;

namespace Holders
{
    public static class Sentinel1414
    {
        public static void Apply(PrintARAP model, string value) => model.Operator = value;
        public static void Invoke(PrintARAP model, string value) => model.Operator = value;
    }
}
