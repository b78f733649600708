namespace WLT
{
    /// <summary>Rows of the profit table: up to today, and of the month.</summary>
    public enum ProfitEnum
    {
        ProfitToDate = 0,
        ProfitMonthToDate = 1
    }
}
