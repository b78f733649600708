using DBUtility.WEBEditionName;

namespace Holders
{
    /// <summary>Internal: WebEditionQueryProvider is an internal class.</summary>
    public static class InstanceHolder0147
    {
        internal static bool Invoke(WebEditionQueryProvider owner, string dbName) => owner.CreatePromoEtype(dbName);
    }
}
