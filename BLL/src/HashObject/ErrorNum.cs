namespace RALMEVEL.HashObject
{
    /// <summary>Error numbers of the standard error reply.</summary>
    public static class ErrorNum
    {
        public const string Error_QTYNUM = "1";
    }
}
