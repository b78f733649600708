namespace WLT
{
    /// <summary>The row of the assets and debts tables that holds the end balance.</summary>
    public enum EndMoneyEnum
    {
        ASSETS_END_MONEY = 0,
        DEBTS_END_MONEY = 0
    }
}
