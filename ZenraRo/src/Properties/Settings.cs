using System.Configuration;

namespace ZenraRo.Properties
{
    /// <summary>The tool's user settings.</summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        /// <summary>Index of the UI language in the settings window's list.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int Language
        {
            get { return (int)this["Language"]; }
            set { this["Language"] = value; }
        }
    }
}
