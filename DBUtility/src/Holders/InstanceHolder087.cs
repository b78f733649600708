using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder087
    {
        public static string Read(GetPTypeInfoListObject model) => model.DbName;
    }
}
