namespace Holders
{
    public static class ReedMarker
    {
    }
}
