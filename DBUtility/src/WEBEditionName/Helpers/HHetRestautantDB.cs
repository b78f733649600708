namespace DBUtility.WEBEditionName
{
    /// <summary>Contexts of IxreDex_12_0's restaurant jobs on an account set.</summary>
    internal sealed class HHetRestautantDB
    {
        public DbContext GetDbContext(string DBName) { return DbContext.Create(DBName); }
    }
}
