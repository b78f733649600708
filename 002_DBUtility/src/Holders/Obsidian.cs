using Model.JsonClass;

namespace Holders
{
    public static class Obsidian
    {
        public static string Get(GetBillDateorPersonRootObject model) => model.DataClass;
        public static string Invoke(GetBillDateorPersonRootObject model) => model.DataClass;
    }
}
