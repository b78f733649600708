using Model;

namespace Holders
{
    public static class Dulcimer
    {
        public static void Apply(PrintARAP model, string value) => model.FlwjWh = value;

        public static void Invoke(PrintARAP model, string value) => model.FlwjWh = value;
    }
}
