namespace Holders
{
    public static class ProtectedSelfHolder095
    {
    }
}
