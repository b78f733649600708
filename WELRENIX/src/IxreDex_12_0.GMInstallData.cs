using DBUtility;

namespace WELRENIX
{
    internal partial class IxreDex_12_0
    {
        /// <summary>
        /// Runs a script that a GM edition (MITEDEX_12_8 and later) built itself, inside the install
        /// wrapper InstallDataScript and without this edition's own base-table parts, on the
        /// account-set database; true when there was a script.
        /// </summary>
        public bool GMInitial_SQLTableInstallData(string SqlStr, Initial_SQLTableInstallData InstallData)
        {
            DbHelperSQL.ExecuteSql(string.Format(InstallDataScript, SqlStr));
            return SqlStr.Trim().Length > 0;
        }
    }
}
