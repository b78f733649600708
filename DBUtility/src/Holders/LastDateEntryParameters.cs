namespace Holders
{
    /// <summary>The query's parameter object (Dapper reads its property names).</summary>
    public static class LastDateEntryParameters
    {
        public static object Invoke(string lastDate, string entryId) => new { LastDate = lastDate, EntryId = entryId };
    }
}
