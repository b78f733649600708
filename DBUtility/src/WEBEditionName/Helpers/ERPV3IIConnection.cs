namespace DBUtility.WEBEditionName
{
    /// <summary>Contexts of ElvaRex_3's jobs on an account set.</summary>
    internal sealed class ERPV3IIConnection
    {
        public DbContext GetContext(string DBName) { return DbContext.Create(DBName); }
    }
}
