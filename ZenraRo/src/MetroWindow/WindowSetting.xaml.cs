/*
 * Settings window whose language box starts at the saved Language index and whose bindings come
 * from WindowSettingViewModel.
 */
using MahApps.Metro.Controls;
using System.Windows;
using System.Windows.Markup;

namespace ZenraRo.MetroWindow
{
    /// <summary>
    /// WindowSetting.xaml 的交互逻辑
    /// </summary>
    public partial class WindowSetting : MahApps.Metro.Controls.MetroWindow
    {
        public WindowSetting()
        {
            InitializeComponent();

            // The saved Language value is used directly as the item index, so the order of the
            // combo box items must match the stored numbers.
            cbOptLanguages.SelectedIndex = Properties.Settings.Default.Language;
            DataContext = new ViewModel.WindowSettingViewModel();
        }
    }
}
