using Model;

namespace Holders
{
    public static class InstanceHolder085
    {
        public static void Apply(PrintARAP model, string value) => model.TotalCount = value;

        public static void Invoke(PrintARAP model, string value) => model.TotalCount = value;
    }
}
