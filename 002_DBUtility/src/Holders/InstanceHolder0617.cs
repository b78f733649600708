using Model;

namespace Holders
{
    public static class InstanceHolder0617
    {
        public static void Apply(PrintARAP model, string value) => model.Type = value;

        public static void Invoke(PrintARAP model, string value) => model.Type = value;
    }
}
