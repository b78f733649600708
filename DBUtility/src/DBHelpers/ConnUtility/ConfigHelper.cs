namespace ConnUtility
{
    /// <summary>DBUtility.ConfigHelper as callers name it under ConnUtility (the same members).</summary>
    public class ConfigHelper : DBUtility.ConfigHelper
    {
    }
}
