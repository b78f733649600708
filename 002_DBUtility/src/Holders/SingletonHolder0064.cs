using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder0064
    {
        public static string Read(GetPTypeInfoListObject model) => model.Keyword;
    }
}
