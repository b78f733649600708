namespace RALMEVEL.HashObject
{
    /// <summary>How many rows the home page shows.</summary>
    public static class TopCount
    {
        public const int TodayData = 5;
    }
}
