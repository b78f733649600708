/*
 * Shows install errors in a Windows Forms error box with a single OK button.
 */
namespace WSM_ZD
{
    /// <summary>Shows an install error to the user.</summary>
    public static class MessageBox
    {
        public static void ShowError(string title, string[] lines)
        {
            // A null array shows an empty message.
            System.Windows.Forms.MessageBox.Show(string.Join("\r\n", lines ?? new string[0]), title,
                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
        }
    }
}
