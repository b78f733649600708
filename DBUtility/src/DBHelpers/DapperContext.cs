namespace DBUtility
{
    /// <summary>Contexts on a kind of database (SQL Server: SqlClient).</summary>
    public class DapperContext
    {
        public DataBaseTypeEnum DataBaseType { get; private set; }

        public DapperContext(DataBaseTypeEnum dataBaseType)
        {
            DataBaseType = dataBaseType;
        }

        /// <summary>A context on the account set's database.</summary>
        public DbContext GetDbDynamic(string dbName)
        {
            DbContext db = DbContext.Create(dbName);
            db.DbName = dbName;
            return db;
        }
    }
}
