/*
 * Hands out helpers and contexts for a database name, building a new object on each call; the
 * factory itself has no instance fields.
 */
namespace DBUtility
{
    /// <summary>Hands out helpers and contexts bound to an account-set database.</summary>
    public class DbHelperFactory
    {
        public static readonly DbHelperFactory Instance = new DbHelperFactory();

        /// <summary>DbHelperFactory.DbHelper.CreateContext(db).</summary>
        public static readonly DbHelper DbHelper = new DbHelper(null);

        /// <summary>
        /// Create and GetInstance both return the shared Instance rather than a new factory.
        /// </summary>
        public static DbHelperFactory Create() { return Instance; }

        public static DbHelperFactory GetInstance() { return Instance; }

        /// <summary>
        /// Every helper overload here, static or not, returns a new DbHelper for dbName; none
        /// caches one.
        /// </summary>
        public DbHelper GetDbHelper(string dbName)
        {
            return new DbHelper(dbName);
        }

        public DbHelper GetDBHelper(string dbName) { return new DbHelper(dbName); }

        public DbHelper GetHelper(string dbName) { return new DbHelper(dbName); }

        public DbHelper CreateHelper(string dbName) { return new DbHelper(dbName); }

        public DbHelper Create(string dbName) { return new DbHelper(dbName); }

        public static DbHelper GetCommDataDbHelper(string dbName) { return new DbHelper(dbName); }

        public static DbHelper GetSignDataDbHelper(string dbName) { return new DbHelper(dbName); }

        public static DbHelper GetSysDataDbHelper(string dbName) { return new DbHelper(dbName); }

        /// <summary>
        /// The provider argument is ignored; only dbName reaches the DbHelperSQL.
        /// </summary>
        public static DbHelperSQL Serialize(object provider, string dbName) { return new DbHelperSQL(dbName); }

        /// <summary>
        /// Both arguments go to the two-argument DbContext constructor, while
        /// createDbHelperForApptDb goes through DbContext.Create.
        /// </summary>
        public static DbContext CreateDBHelper(object connStr, string dbName) { return new DbContext(connStr, dbName); }

        public static DbContext createDbHelperForApptDb(string dbName) { return DbContext.Create(dbName); }
    }
}
