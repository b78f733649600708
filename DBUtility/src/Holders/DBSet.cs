using DBUtility;

namespace Holders
{
    /// <summary>The server connection that DbHelper.ChsToEn points at an account-set database (callers use DBSet.Instance.GetDBConn()).</summary>
    public sealed class DBSet
    {
        private DBSet()
        {
        }

        public static DBSet Instance { get; } = new DBSet();

        public string GetDBConn() => PubConstant.ConnectionString;
    }
}
