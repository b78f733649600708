namespace Holders
{
    /// <summary>The query's parameter object (Dapper reads its property names).</summary>
    public static class SelfInstanceHolder121
    {
        public static object Invoke(string lastDate, string entryId) => new { LastDate = lastDate, EntryId = entryId };
    }
}
