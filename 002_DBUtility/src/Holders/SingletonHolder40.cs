using Model;

namespace Holders
{
    public static class SingletonHolder40
    {
        public static void Apply(PrintARAP m, string value) => m.TotalWeight = value;

        public static void Invoke(PrintARAP m, string value) => m.TotalWeight = value;
    }
}
