using Model;

namespace Holders
{
    public static class InstanceHolder0704
    {
        public static void Apply(PrintARAP model, string value) => model.TotalMoney = value;

        public static void Invoke(PrintARAP model, string value) => model.TotalMoney = value;
    }
}
