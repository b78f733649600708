namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// Base of BtypeTagUpdater. Each tag updater brings its own static UpdateBtypeUpdateTag;
    /// the base adds no members.
    /// </summary>
    internal class TagUpdaterBase
    {
    }
}
