/*
 * Resolves an account set's name to its connection string through DbConnectionProvider.Resolve.
 */
namespace DBUtility.WEBEditionName
{
    /// <summary>Connections of IxreDex_12_0's rights jobs.</summary>
    internal sealed class WinDbBase
    {
        public string GetConnectionString(string DBName)
        {
            return DbConnectionProvider.Resolve(DBName);
        }
    }
}
