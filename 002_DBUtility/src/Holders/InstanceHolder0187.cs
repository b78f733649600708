namespace Holders
{
    public static class InstanceHolder0187
    {
    }
}
