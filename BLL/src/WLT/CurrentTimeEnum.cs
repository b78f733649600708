namespace WLT
{
    /// <summary>Position of the profit table in the income-statement result.</summary>
    public enum CurrentTimeEnum
    {
        ProfitMonthCountHG = 2
    }
}
