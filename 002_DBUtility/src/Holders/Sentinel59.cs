namespace Holders
{
    public static class Sentinel59
    {
    }
}
