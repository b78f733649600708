using Model.JsonClass;

namespace Holders
{
    public static class SharedHolder60
    {
        public static string Read(GetPTypeDetailInfoObject model) => model.DBName;
    }
}
