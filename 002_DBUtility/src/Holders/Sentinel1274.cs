using Model.JsonClass;

namespace Holders
{
    public static class Sentinel1274
    {
        public static SqlDbParameters Create() => new SqlDbParameters();
    }
}
