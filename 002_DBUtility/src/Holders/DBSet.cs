namespace Holders
{
    public static class DBSet
    {
            public static object Instance { get; set; }

}
}
