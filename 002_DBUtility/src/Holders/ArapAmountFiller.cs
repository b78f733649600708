using Model;

namespace Holders
{
    public static class ArapAmountFiller
    {
        public static void Apply(PrintARAP model, string value) => model.PrName = value;

        public static void Invoke(PrintARAP model, string value) => model.PrName = value;
    }
}
