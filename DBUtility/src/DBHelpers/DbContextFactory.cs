namespace DBUtility
{
    /// <summary>Contexts by database; Current/Instance hand them out and take them back.</summary>
    public partial class DbContextFactory
    {
        public static readonly DbContextFactory Instance = new DbContextFactory();

        public static DbContextFactory Current
        {
            get { return Instance; }
        }

        public static DbContext Create(string dbName) { return DbContext.Create(dbName); }

        public static DbContext Create(object connection, object context) { return new DbContext(connection, context); }

        public DbContext GetContext(string dbName) { return DbContext.Create(dbName); }

        public DbContext CreateContext(string dbName) { return DbContext.Create(dbName); }

        /// <summary>Gives a context back: it is closed and released.</summary>
        public void ReturnConn(DbContext context)
        {
            if (context != null) context.Dispose();
        }
    }
}
