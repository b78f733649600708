namespace Maticsoft.Common
{
    /// <summary>The client parameters of ElvaRex_3's Maticsoft-style queries.</summary>
    internal static class MatClientParameters
    {
        /// <summary>The server connection the account set is set on (DbHelperSQL.SetUpDbContext(this, db)).</summary>
        public static string GetDBName() { return global::DBUtility.DbConnectionProvider.DefaultConnection; }
    }
}
