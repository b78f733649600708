namespace DBUtility
{
    /// <summary>Database kinds of DapperContext (numbered by default).</summary>
    public enum DataBaseTypeEnum
    {
        SqlServer
    }
}
