using Model;

namespace Holders
{
    public static class SingletonHolder0705
    {
        public static void Apply(PrintARAP model, string value) => model.BillNumberID = value;
        public static void Invoke(PrintARAP model, string value) => model.BillNumberID = value;
    }
}
