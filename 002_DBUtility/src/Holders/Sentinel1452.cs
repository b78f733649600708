namespace Holders
{
    public static class Sentinel1452
    {
    }
}
