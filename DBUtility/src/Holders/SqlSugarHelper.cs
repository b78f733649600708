using DBUtility;

namespace Holders
{
    /// <summary>The DbContext factory (Instance.GetDbContext(dbName)); InstanceRules releases a context when its work is done.</summary>
    public static class SqlSugarHelper
    {
        public static IDbContextFactory Instance => DbConnectionProvider.Default;

        public static DbContext GetDbContext(this IDbContextFactory factory, string dbName) => factory.Create(dbName);

        public static void InstanceRules(DbContext context) => context.Dispose();
    }
}
