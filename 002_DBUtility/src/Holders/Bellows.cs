namespace Holders
{
    public static class Bellows
    {
    }
}
