namespace DBUtility.PhoneInterface
{
    /// <summary>The sort of IxreDex_12_0's ranking reports.</summary>
    internal class SortType_12_0
    {
    }
}
