using DBUtility.PhoneInterface;
using WELRENIX.HistoricalVersion;

namespace WELRENIX
{
    public static class Init_DataBase
    {
        /// <summary>Records that an edition's install step ran, in the install log of that kind (Log\Upgrade.txt ...).</summary>
        public static bool LogoinLog(BasePhoneInterface edition, Config.Config.SendLogType type)
        {
            DBManager.WriteLog(type.ToString(), new string[] { edition.GetType().Name });
            return true;
        }
    }
}
