namespace EVTAVIA.Controllers
{
    /// <summary>Named connections (Web.config keys) of the dispatch pages (DBUtility has a class of this name of its own).</summary>
    public static class Connection
    {
        public const string WLTWEB = "WLTWEB";
    }
}
