namespace Holders
{
    public static class StringGridHolder
    {
            public static object Grid { get; set; }

}
}
