namespace Holders
{
    public static class SentinelHolder083
    {
    }
}
