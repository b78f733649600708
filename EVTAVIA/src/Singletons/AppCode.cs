using DBUtility;

namespace Singletons
{
    public static class AppCode
    {
        public static string GetWltConnect() => PubConstant.ConnectionString;
    }
}
