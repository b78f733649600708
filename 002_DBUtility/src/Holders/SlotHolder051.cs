namespace Holders
{
    public static class SlotHolder051
    {
    }
}
