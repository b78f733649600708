namespace DBUtility.VtgDataBase
{
    /// <summary>The class names of the editions, as the permission setup takes them.</summary>
    public static class _ClassNameID
    {
        public const string HHPJ_12_0_ClassName = "HHPJ_12_0";
    }
}
