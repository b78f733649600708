namespace Singletons
{
    public static class DefaultHolder005
    {
    }
}
