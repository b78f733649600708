using DBUtility;

namespace Singletons
{
    /// <summary>The default connection string (appSettings ConnectionString).</summary>
    public static class InstanceHolder1275
    {
        public static string Invoke() => PubConstant.ConnectionString;
        public static string GetType() => PubConstant.ConnectionString;
    }
}
