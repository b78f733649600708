namespace WLT
{
    /// <summary>Positions of the income table and of the full statement in the income-statement result.</summary>
    public enum IncomeEnum
    {
        BTypeIdCountHG = 0,
        IncomeStatementTable = 3
    }
}
