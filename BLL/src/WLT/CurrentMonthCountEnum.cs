namespace WLT
{
    /// <summary>The row of the income and outlay tables with the figure of the month.</summary>
    public enum CurrentMonthCountEnum
    {
        CurrentMonthCount = 1
    }
}
