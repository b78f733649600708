namespace EVTAVIA.Controllers
{
    /// <summary>The web app's connections (DBUtility has a class of this name of its own).</summary>
    public static class DataBaseConfig
    {
        public static string GetConnectionStrings()
        {
            return DBUtility.PubConstant.ConnectionString;
        }
    }
}
