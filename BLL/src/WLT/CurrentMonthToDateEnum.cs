namespace WLT
{
    /// <summary>The row of the income and outlay tables with the figure up to today.</summary>
    public enum CurrentMonthToDateEnum
    {
        CurrentMonthToDate = 0
    }
}
