/*
 * The icon choice; only Warning shows its own image.
 */
namespace ZenraRo
{
    public enum CustomMessageBoxIcon
    {
        Info,
        Information,
        Warning
    }
}
