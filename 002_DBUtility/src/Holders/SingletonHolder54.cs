namespace Holders
{
    public static class SingletonHolder54
    {
    }
}
