/*
 * Exposes SQL texts, a column index and other values for the medicine-platform style pages as
 * static properties. Only Helper and DateTimeFormat return values, and every other property throws
 * the exception that Lacking.Of builds when it is read. Helper builds a new DbHelperSQL on each
 * read, from the database named in the current login ticket. Two readings of Helper therefore give
 * two separate objects.
 */
namespace EVTAVIA.Controllers
{
    public static class BLL_SendMedicinePlatformStyle
    {
        public static string CountStyleNameSql { get { throw Lacking.Of("BLL_SendMedicinePlatformStyle.CountStyleNameSql"); } }

        public static string EditOprSign { get { throw Lacking.Of("BLL_SendMedicinePlatformStyle.EditOprSign"); } }

        public static string ExcludeStyleIdSql { get { throw Lacking.Of("BLL_SendMedicinePlatformStyle.ExcludeStyleIdSql"); } }

        /// <summary>The signed-in user's account-set database.</summary>
        public static DBUtility.DbHelperSQL Helper { get { return new DBUtility.DbHelperSQL(DBUtility.PubConstant.GetConnectionString(LoginTicket.Current.DbName)); } }

        public static string UpdateModifyTimeSql { get { throw Lacking.Of("BLL_SendMedicinePlatformStyle.UpdateModifyTimeSql"); } }

        /// <summary>
        /// HH is the 24-hour clock, so half past two in the afternoon prints as 14:30:00. MM is the
        /// month and mm the minutes.
        /// </summary>
        public static string DateTimeFormat { get { return "yyyy-MM-dd HH:mm:ss"; } }

        public static string DeleteStyleUserSql { get { throw Lacking.Of("BLL_SendMedicinePlatformStyle.DeleteStyleUserSql"); } }

        public static string InsertStyleSql { get { throw Lacking.Of("BLL_SendMedicinePlatformStyle.InsertStyleSql"); } }

        public static string NewStyleIdSql { get { throw Lacking.Of("BLL_SendMedicinePlatformStyle.NewStyleIdSql"); } }

        /// <summary>
        /// Unlike its siblings, StyleIdColumn is an int, but it too throws on read before any index
        /// can be used.
        /// </summary>
        public static int StyleIdColumn { get { throw Lacking.Of("BLL_SendMedicinePlatformStyle.StyleIdColumn"); } }

        public static string DeleteStyleSql { get { throw Lacking.Of("BLL_SendMedicinePlatformStyle.DeleteStyleSql"); } }

        public static string SystemStylelSql { get { throw Lacking.Of("BLL_SendMedicinePlatformStyle.SystemStylelSql"); } }

        public static string DeleteAddSql { get { throw Lacking.Of("BLL_SendMedicinePlatformStyle.DeleteAddSql"); } }

        public static string EndDeleteAddSql { get { throw Lacking.Of("BLL_SendMedicinePlatformStyle.EndDeleteAddSql"); } }

        public static string EndRestoreSql { get { throw Lacking.Of("BLL_SendMedicinePlatformStyle.EndRestoreSql"); } }
    }
}
