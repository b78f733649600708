/*
 * Overrides two operations. The install-data call joins the install data's table name, its guid
 * and any extra SQL into one command string and passes it to SQLNormal.Command. The user-limit
 * call writes a login log entry of the Upgrade type.
 */
using System;
using System.Linq;
using System.Data.SQLite;

namespace WELRENIX
{
    internal class IxreDex_13_0 : IxreDex_12_9
    {
        public IxreDex_13_0() : base() { }

        /// <summary>
        /// 发行了新的升级程序，恢复
        /// </summary>
        public override bool Initial_SQLTableInstallData()
        {
            return this.Initial_SQLTableInstallData("", null);
        }

        /// <summary>
        /// 发行了新的升级程序，恢复
        /// </summary>
        public bool Initial_SQLTableInstallData(string SqlStr,
            Initial_SQLTableInstallData InstallData)
        {
            // A null argument is replaced with a new default instance, which lets the
            // parameterless override pass null.
            if (InstallData == null)
            {
                InstallData = new Initial_SQLTableInstallData();
            }
            //发行了新的升级程序，恢复
            string Str = string.Empty;
            Str = string.Concat(Helper.Initial_SQLTableInstallData.TableName(InstallData),
                Helper.Initial_SQLTableInstallData.Guid(InstallData));
            // Extra SQL goes after the table name and guid. The parameterless call passes an empty
            // string, so it adds nothing.
            Str = Str + SqlStr;
            return SQLNormal.Command(this, Str, InstallData);
        }

        public override bool Initial_Belrator_UserLimitNew()
        {
            return Init_DataBase.LogoinLog(this, Config.Config.SendLogType.Upgrade);
        }
    }
}
