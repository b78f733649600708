namespace Holders
{
    public static class HashObjectHolder
    {
            public static HashObject Hasher { get; set; }

}
}
