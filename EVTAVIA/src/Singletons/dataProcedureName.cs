namespace Singletons
{
    /// <summary>The default values of the dispatch-check counts (a count that returns no row reads as 0).</summary>
    public static class dataProcedureName
    {
        public const int WriteSqlString = 0;
        public const int WriteDataPocessName = 0;
    }
}
