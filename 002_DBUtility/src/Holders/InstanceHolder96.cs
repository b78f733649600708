using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder96
    {
        public static string Read(BTypeBrandYSArApSumTotal model) => model.DBName;
    }
}
