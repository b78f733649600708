namespace Holders
{
    public static class NonQueryHolder
    {
    }
}
