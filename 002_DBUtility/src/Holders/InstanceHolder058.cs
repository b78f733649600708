using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder058
    {
        public static string Read(GetBTypeDetailInfoObject model) => model.DbName;
    }
}
