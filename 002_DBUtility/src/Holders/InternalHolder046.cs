using DBUtility.PhoneInterface;

namespace Holders
{
    /// <summary>The new customer type's last-update tag: IxreDex_12_0.UpdateBtypeUpdateTag(dbName, typeId).</summary>
    public static class InternalHolder046
    {
        public static void Apply(string dbName, string typeId) => IxreDex_12_0.UpdateBtypeUpdateTag(dbName, typeId);
    }
}
