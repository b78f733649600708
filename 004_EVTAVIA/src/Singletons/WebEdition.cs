namespace Singletons
{
    public static class WebEdition
    {
    }
}
