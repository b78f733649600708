namespace Singletons
{
    public static class StringHolder
    {
            public static string Text { get; set; }

}
}
