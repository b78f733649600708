// Stand-in for MahApps.Metro (the package is not served here): the MetroWindow type and the
// XAML namespace "http://metro.mahapps.com/winfx/xaml/controls", as ZenraRo uses them.
using System.Windows;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://metro.mahapps.com/winfx/xaml/controls", "MahApps.Metro.Controls")]
[assembly: XmlnsPrefix("http://metro.mahapps.com/winfx/xaml/controls", "Controls")]

namespace MahApps.Metro.Controls
{
    /// <summary>A plain WPF window: the Metro chrome and themes of the real library are not reproduced.</summary>
    public class MetroWindow : Window
    {
    }
}
