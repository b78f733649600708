/*
 * Creates a DbContext from a database name, from a raw connection string, or for the master or
 * WltMaster database.
 */
namespace DBUtility
{
    public interface IDbContextFactory
    {
        DbContext Create(string replaceDBName);

        DbContext CreateMaster();

        DbContext CreateWltMaster();

        DbContext CreateDbContext(string connectionString);
    }
}
