namespace DBUtility
{
    /// <summary>The counts DispatchBillPubClass compares with, by name.</summary>
    internal static class Number
    {
        public const int Number0 = 0;
        public const int Number1 = 1;
    }
}
