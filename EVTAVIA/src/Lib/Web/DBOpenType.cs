namespace EVTAVIA.Controllers
{
    /// <summary>Named connections of DbContext (the name is the Web.config key).</summary>
    public enum DBOpenType
    {
        RALMEVELOnLine
    }
}
