using Model;

namespace Holders
{
    public static class SingletonHolder1242
    {
        public static void Apply(PrintARAP m, string value) => m.BillDate = value;

        public static void Invoke(PrintARAP m, string value) => m.BillDate = value;
    }
}
