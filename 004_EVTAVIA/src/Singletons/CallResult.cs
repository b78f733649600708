namespace Singletons
{
    public static class CallResult
    {
            public static object Fail { get; set; }

        public static object Success { get; set; }

}
}
