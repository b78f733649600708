using System;
using System.IO;
using System.Windows;
using DBUtility;
using ZenraRo.Core.Helper;

namespace ZenraRo.Command
{
    /// <summary>The rest of CommonHelper: port checks, the local server's settings, upgrade and add checks.</summary>
    public partial class CommonHelper
    {
        public bool IsPortOccupied(int port)
        {
            return CheckPorts(port);
        }

        /// <summary>True when the port is taken (the settings window refuses it then).</summary>
        public bool GetPort(int port)
        {
            return CheckPorts(port);
        }

        /// <summary>Saves the local server's port to Config\Port.xml, where the API server reads it.</summary>
        public void WriteConfigXml()
        {
            XmlHelper.XmlSerialize(PublicClass.port, PathHelper.GetFolderPath() + @"Config\Port.xml");
        }

        public void WriteLog(string[] lines)
        {
            ZenraRo.Core.LogHelper.Log.WriteLog("CommonHelper", lines);
        }

        /// <summary>
        /// Upgrades the account set DbHelperSQL.connectionString points at with the historical
        /// upgrade scripts. Codes: "0" done, "1" no connection or failed, "3" a script failed,
        /// "4" a file is read-only, "5" no upgrade scripts, "7" already at this version.
        /// </summary>
        public string Data_Update()
        {
            try
            {
                string recorded = new WELRENIX.Install().SureInit();
                if (recorded.Length > 0 && recorded == PublicClass.SystemVersion)
                {
                    return "7";
                }
                if (!Directory.Exists(Path.Combine(PublicClass.RunAddress, "Backup")))
                {
                    return "5";
                }
                WELRENIX.Install.VersionValidation = recorded;
                bool done = new WELRENIX.HistoricalVersion76().InstallScript07(PublicClass.SqlDbs, PublicClass.EditionName, PublicClass.SerVer, PublicClass.SerEdition, false, 0)
                    && new WELRENIX.HistoricalVersion77().InstallScript09(PublicClass.EditionName);
                return done ? "0" : "3";
            }
            catch (UnauthorizedAccessException)
            {
                return "4";
            }
            catch (Exception ex)
            {
                WriteLog(new[] { "Data_Update", ex.ToString() });
                return "1";
            }
        }

        /// <summary>
        /// Whether another account set may be added: "" when it may; "n_less" (none more) for a copy
        /// that is not registered (see RegisterCheck).
        /// </summary>
        public string CuteZTViewAxd()
        {
            return PublicClass.RegisteredStatus ? string.Empty : "n_less";
        }

        /// <summary>After a change of the SQL Server login: rewrites the connection in the current site's Web.config.</summary>
        public void UpdateIISConfig()
        {
            string connection = new DESEncrypt().Encrypt("server=" + PublicClass.SqlServer + ";uid=" + PublicClass.SqlUser + ";pwd=" + PublicClass.SqlPwd, "DES_KEY_PLACEHOLDER");
            new InstallData().SetConnectionString(PublicClass.Path, connection, PublicClass.SerVer);
        }

        /// <summary>Closes the window with the DialogResult bound through CommonHelper.DialogResult.</summary>
        private static void DialogResultChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            Window window = d as Window;
            if (window != null && window.IsVisible)
            {
                window.DialogResult = e.NewValue as bool?;
            }
        }
    }
}
