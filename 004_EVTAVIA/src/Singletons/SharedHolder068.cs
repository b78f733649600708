namespace Singletons
{
    public static class SharedHolder068
    {
    }
}
