namespace WLT
{
    /// <summary>Position of the outlay table in the income-statement result.</summary>
    public enum OutlayEnum
    {
        OutlayportionsMonthCountHG = 1
    }
}
