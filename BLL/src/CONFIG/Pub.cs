namespace RALMEVEL.CONFIG
{
    /// <summary>Result codes of the product and device-binding calls ("1" succeeded, "0" failed).</summary>
    public static class Pub
    {
        public const string CONST_SUCCEED = "1";
        public const string CONST_FAILED = "0";
    }
}
