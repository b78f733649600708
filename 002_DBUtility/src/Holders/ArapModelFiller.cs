using Model;

namespace Holders
{
    public static class ArapModelFiller
    {
        public static void Apply(PrintARAP model, string value) => model.DbName = value;

        public static void Invoke(PrintARAP model, string value) => model.DbName = value;
    }
}
