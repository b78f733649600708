/*
 * Creates a DbContext for an account set through DbContext.Create.
 */
namespace DBUtility.WEBEditionName
{
    /// <summary>Contexts of IxreDex_12_0's jobs.</summary>
    internal static class DataBaseConfig
    {
        public static DbContext CreateContext(string DBName) { return DbContext.Create(DBName); }
    }
}
