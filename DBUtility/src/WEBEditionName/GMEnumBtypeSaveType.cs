namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// Save kinds of a trading partner, written as an int into Btype.BtypeUpdateTag by
    /// TypeTagUpdater. The code names only this member; its number is not known from the
    /// repository, so it keeps the enum's first value.
    /// </summary>
    internal enum GMEnumBtypeSaveType
    {
        修改_新建
    }
}
