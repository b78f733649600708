namespace WLT
{
    /// <summary>Positions of the tables of the balance-sheet result (Report_PublicBalanceSheetReport).</summary>
    public enum BookTypeEnum
    {
        ASSETS_BTYPEIDT = 0,
        DEBTS_BTYPEIDT = 1,
        PROFITEQUITY_BTYPEIDT = 2
    }
}
