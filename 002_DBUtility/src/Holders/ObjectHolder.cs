namespace Holders
{
    public static class ObjectHolder
    {
            public static object Value { get; set; }

}
}
