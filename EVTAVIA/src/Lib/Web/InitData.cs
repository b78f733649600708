namespace EVTAVIA.Controllers
{
    /// <summary>Named connections of the dispatch-plan page (Web.config keys; a missing key falls back to the default connection).</summary>
    public static class InitData
    {
        public const string RalmevelWebClient = "RalmevelWebClient";
        public const string ZenraRoClient = "ZenraRoClient";
    }
}
