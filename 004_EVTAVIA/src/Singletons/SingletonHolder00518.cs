namespace Singletons
{
    public static class SingletonHolder00518
    {
    }
}
