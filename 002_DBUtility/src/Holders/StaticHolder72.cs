using DBUtility;

namespace Holders
{
    /// <summary>The DbContext factory.</summary>
    public static class StaticHolder72
    {
        public static IDbContextFactory Get() => DbConnectionProvider.Default;

        public static IDbContextFactory GetDbType() => DbConnectionProvider.Default;

        public static IDbContextFactory Invoke() => DbConnectionProvider.Default;

        public static IDbContextFactory Current() => DbConnectionProvider.Default;

        public static IDbContextFactory GetConnection() => DbConnectionProvider.Default;

        public static IDbContextFactory Create() => DbConnectionProvider.Default;

        public static IDbContextFactory GetProvider() => DbConnectionProvider.Default;

        public static IDbContextFactory GetLinkDb() => DbConnectionProvider.Default;

        public static IDbContextFactory GetKind() => DbConnectionProvider.Default;

        public static IDbContextFactory GetFactory() => DbConnectionProvider.Default;

        public static IDbContextFactory Instance() => DbConnectionProvider.Default;

        public static IDbContextFactory GetInstance() => DbConnectionProvider.Default;
    }
}
