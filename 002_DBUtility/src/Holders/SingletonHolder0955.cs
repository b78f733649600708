using Model;

namespace Holders
{
    public static class SingletonHolder0955
    {
        public static void Apply(PrintARAP model, string value) => model.BillNumber = value;
        public static void Invoke(PrintARAP model, string value) => model.BillNumber = value;
    }
}
