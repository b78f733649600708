namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// Base of TypeTagUpdater, named for the 18.5 release whose program TypeTagUpdater keeps
    /// (see its comment); it adds no members.
    /// </summary>
    internal class GMBV_18_5
    {
    }
}
