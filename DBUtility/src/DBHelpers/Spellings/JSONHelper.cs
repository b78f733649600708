namespace DBUtility
{
    /// <summary>Another spelling of JsonHelper (the same members).</summary>
    public class JSONHelper : JsonHelper
    {
    }
}
