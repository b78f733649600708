namespace Singletons
{
    public static class WLTCenter
    {
            public static object Local { get; set; }

}
}
