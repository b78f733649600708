namespace DBUtility
{
    /// <summary>The database kind a DbContext is opened for.</summary>
    public enum ProviderType
    {
        SqlServer,
        Oracle
    }
}
