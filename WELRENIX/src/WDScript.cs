using DBUtility;

namespace WELRENIX
{
    /// <summary>Runs an install script on the account-set database (DbHelperSQL.connectionString) when created.</summary>
    public class WDScript
    {
        public WDScript(string script)
        {
            DbHelperSQL.ExecuteSql(script);
        }
    }
}
