namespace DBUtility
{
    /// <summary>Named connections of DbContext (the name is the Web.config key).</summary>
    public enum ContextEnum
    {
        Base_SysdbContext
    }
}
