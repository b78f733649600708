using DBUtility;

namespace Holders
{
    /// <summary>Prefix that UpdateOldBtype puts before an account-set database name to form its connection (appSettings "BaseID"; none when absent).</summary>
    public static class BaseID
    {
        public static string GetBillId() => DbConnectionProvider.Setting("BaseID") ?? "";
    }
}
