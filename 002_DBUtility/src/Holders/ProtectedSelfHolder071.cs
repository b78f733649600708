namespace Holders
{
    public static class ProtectedSelfHolder071
    {
    }
}
