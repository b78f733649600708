namespace Holders
{
    /// <summary>The null an execute result is compared with.</summary>
    public static class NullExecuteResult
    {
        public static object Value => null;
    }
}
