using System;
using System.Data;
using System.Linq;
using System.Web.UI.WebControls;
using DBUtility;
using System.Web;
namespace DBUtility.WEBEditionName
{
    internal partial class ERPA8Top_98_3 : BaseWEBEditionName
    {
        /// <summary>
        /// 保存节假日
        /// </summary>
        public override int SaveHoliday(string KaoqinDate, string type, string DBName)
        {
            // The if-not-exists guard and the insert go as one batch, so the same date and type
            // are stored only once; KaoqinID -1 marks holiday rows.
            string sql = "if not exists(select * from z_Portal_ApplyAutomationHead where [KaoqinID]=-1 and [KaoqinDate]='" + EscapeSqlLiteral(KaoqinDate) + "' and [Type]='" + EscapeSqlLiteral(type) + "')";
            DateTime nowTime = DateTime.Now;
            sql = sql + " insert into z_Portal_ApplyAutomationHead([KaoqinID],[KaoqinDate],[Type],[CreateTime]) values(-1,'" + EscapeSqlLiteral(KaoqinDate) + "','" + EscapeSqlLiteral(type) + "','" + Convert_Time(ref nowTime, "datetime") + "')";
            return AccessMySql(ReturnDBName(DBName), sql);
        }
        /// <summary>
        /// 获取节假日列表
        /// </summary>
        public override System.Data.DataTable GetHolidayList(string aType, string teamid, string DBName)
        {
            // aType is never read; the filter uses only IsDel=2 and the team id, and the query
            // reads z_Portal_ApplyOvertimeLockDate rather than the table SaveHoliday writes.
            string sql = "select * from z_Portal_ApplyOvertimeLockDate where IsDel=2 and KeyValue='" + EscapeSqlLiteral(teamid) + "'";
            return AccessSql_Read(ReturnDBName(DBName), sql).Tables[0];
        }
        /// <summary>
        ///删除记录
        ///</summary>
        public override int DelHolidayData(string num, string DBName)
        {
            // AutomationID is compared as a quoted string literal.
            string sql = "delete from z_Portal_ApplyAutomationHead where AutomationID='" + EscapeSqlLiteral(num) + "'";
            return AccessMySql(ReturnDBName(DBName), sql);
        }
#if false // repeat of ERPA8Top_98_3.RightsAndLimitGroups.cs (EscapeSqlLiteral): the copy there is built
        private static string EscapeSqlLiteral(string value)
        {
            // Doubling single quotes keeps a value inside its quoted literal; null passes through
            // unchanged.
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}
