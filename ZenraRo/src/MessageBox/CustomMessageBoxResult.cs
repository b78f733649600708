/*
 * The answer CustomMessageBox.Show returns from its window.
 */
namespace ZenraRo
{
    public enum CustomMessageBoxResult
    {
        None,
        OK,
        Yes,
        No,
        Cancel
    }
}
