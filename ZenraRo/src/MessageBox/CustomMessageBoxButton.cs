/*
 * Which single button CustomMessageBox.Show makes visible.
 */
namespace ZenraRo
{
    public enum CustomMessageBoxButton
    {
        OK,
        Yes
    }
}
