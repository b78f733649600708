namespace EVTAVIA.Controllers
{
    /// <summary>Which list a daily-style table is made into (BaseController.boolAppTable).</summary>
    public enum IndexType
    {
        DailyList = 0,
        DailyStyleField = 1,
        UserPlatform = 2
    }
}
