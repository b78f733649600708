namespace Singletons
{
    public static class StaticSelfHolder128
    {
    }
}
