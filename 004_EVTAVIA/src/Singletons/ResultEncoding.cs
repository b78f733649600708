namespace Singletons
{
    public static class ResultEncoding
    {
            public static object error { get; set; }

        public static object success { get; set; }

}
}
