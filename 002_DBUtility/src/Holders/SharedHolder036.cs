using Model.JsonClass;

namespace Holders
{
    public static class SharedHolder036
    {
        public static string GetName(PTypeRootObject model) => model.name;
        public static string Read(PTypeRootObject model) => model.name;
    }
}
