namespace Holders
{
    public static class StaticHolder120
    {
    }
}
