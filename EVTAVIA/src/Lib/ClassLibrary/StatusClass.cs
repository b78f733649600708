namespace ClassLibrary
{
    /// <summary>The status of a shop-page answer.</summary>
    public static class StatusClass
    {
        public const string success = "success";
        public const string fail = "fail";
    }
}
