using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder88
    {
        public static string GetFullName(PTypeRootObject model) => model.PictureType;
        public static string GetText(PTypeRootObject model) => model.PictureType;
        public static string Read(PTypeRootObject model) => model.PictureType;
    }
}
