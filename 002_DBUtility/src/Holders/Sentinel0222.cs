using Model.JsonClass;

namespace Holders
{
    public static class Sentinel0222
    {
        public static string GetValue(BTypeBrandYSArApTotalDetail model) => model.DBName;
        public static string Read(BTypeBrandYSArApTotalDetail model) => model.DBName;
    }
}
