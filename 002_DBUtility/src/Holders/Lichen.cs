namespace Holders
{
    public static class Lichen
    {
    }
}
