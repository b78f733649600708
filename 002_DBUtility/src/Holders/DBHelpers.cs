namespace Holders
{
    public static class DBHelpers
    {
            public static object DapperExtensions { get; set; }

}
}
