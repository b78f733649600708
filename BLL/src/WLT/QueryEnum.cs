namespace WLT
{
    /// <summary>Columns of the balance-sheet result, also the keys they are sent back under.</summary>
    public static class QueryEnum
    {
        public const string ASSETS_END_MONEY = "ASSETS_END_MONEY";
        public const string DEBTS_END_MONEY = "DEBTS_END_MONEY";
        public const string PROFITEQUITY_SURPLUS = "PROFITEQUITY_SURPLUS";
    }
}
