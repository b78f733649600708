using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Settings of WebEditionQueryProvider's promotion jobs.</summary>
    internal static class DBConfigurationManager
    {
        /// <summary>appSettings values by key (an error names a key that is not set).</summary>
        public static readonly SettingIndex appSettings = new SettingIndex();
        internal sealed class SettingIndex { public string this[string key] { get { return DbConnectionProvider.Text(key); } } }
    }
}
