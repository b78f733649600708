namespace Singletons
{
    public static class SelectorCache
    {
            public static object MileageGroupSelector { get; set; }

}
}
