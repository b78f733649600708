namespace RALMEVEL.HashObject
{
    /// <summary>The result texts of the dispatch replies (ReturnList.result).</summary>
    public static class BaseReturn
    {
        public const string RETURNTRUE = "true";
        public const string RETURNFALSE = "false";
    }
}
