namespace RALMEVEL.HashObject
{
    /// <summary>Columns of the home page's today data.</summary>
    public static class Enum_Today
    {
        public const string 调度方式 = "调度方式";
    }
}
