namespace Singletons
{
    public static class SingletonHolder133
    {
    }
}
