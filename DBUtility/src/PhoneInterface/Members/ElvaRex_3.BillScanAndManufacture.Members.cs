namespace DBUtility.PhoneInterface
{
    public partial class ElvaRex_3
    {
        /// <summary>A context on the account set <paramref name="dbName"/>.</summary>
        private static DbContext dbContext(string dbName)
        {
            return DbFactory.CreateDbContext(DbFactory.ConnectionString, dbName);
        }

        /// <summary>The DravoZo 98.5 account set's name (not in this repository).</summary>
        private static string DRAVOZO98_5DBName { get { return NotInRepository.Text("ElvaRex_3.DRAVOZO98_5DBName"); } }
    }
}
