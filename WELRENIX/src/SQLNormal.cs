using DBUtility;
using DBUtility.PhoneInterface;

namespace WELRENIX
{
    public static class SQLNormal
    {
        /// <summary>Runs an edition's install script on the account-set database; true when there was a script.</summary>
        public static bool Command(BasePhoneInterface edition, string script, Initial_SQLTableInstallData installData)
        {
            DbHelperSQL.ExecuteSql(script);
            return script.Trim().Length > 0;
        }
    }
}
