namespace Singletons
{
    /// <summary>Names of the local-settings table kinds and of their columns.</summary>
    public static class WLTCenter
    {
        public static class TableType
        {
            public const string PMLocal = "PMLocal";
        }

        public static class Local
        {
            public const string PMStartD = "PMStartD";
            public const string StartD = "StartD";
        }
    }
}
