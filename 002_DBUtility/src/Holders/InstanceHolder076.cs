using DBUtility;

namespace Holders
{
    public static class InstanceHolder076
    {
        public static DbContext Create(IDbContextFactory factory, string dbName) => factory.Create(dbName);

        public static DbContext CreateContext(IDbContextFactory factory, string dbName) => factory.Create(dbName);

        public static DbContext GetDbContext(IDbContextFactory factory, string dbName) => factory.Create(dbName);

        public static DbContext Open(IDbContextFactory factory, string dbName) => factory.Create(dbName);

        public static DbContext Invoke(IDbContextFactory factory, string dbName) => factory.Create(dbName);
    }
}
