using DBUtility;

namespace Holders
{
    public static class Hper
    {
        public static DbHelperSQL CreatedbContext() => new DbHelperSQL();
    }
}
