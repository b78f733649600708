namespace Holders
{
    public static class SlotHolder125
    {
    }
}
