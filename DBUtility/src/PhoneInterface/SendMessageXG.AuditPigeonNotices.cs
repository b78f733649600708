using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Holders;


namespace DBUtility.PhoneInterface
{
    public partial class SendMessageXG
    {
        public  string GetLoginName(string loginID, string DBName)
        {
            string LoginName = "";

            // The ID is spliced into the SQL text, so quotes are doubled first; a null ID adds
            // nothing to the string.
            string strSqlLogin = StringResources.GetString(9058123) + EscapeSqlValue(loginID) + StringResources.GetString(9058283);

            // Reads through the login connection for DBName and takes only the first result table;
            // no rows leaves the name empty.
            DataTable dtLogin = Query.Read(DataBase.fun.login_read(DBName), strSqlLogin).Tables[0];
            // If several rows match, the last one wins, since each pass overwrites LoginName.
            foreach (DataRow row in dtLogin.Rows)
            {
                LoginName = Tools.ConvertToString(row[StringResources.GetString(878770)]);
            }


            return LoginName;

        }

        /// <summary>
        /// 获取车队名称
        /// </summary>
        /// <param name="teamID"></param>
        /// <returns></returns>
        public DataTable GetTeamName(string teamID, string DBName)
        {
            // The team ID is escaped before it fills the format slot, since the query is plain
            // text.
            string sqlTeam = string.Format(StringResources.GetString(9058322), EscapeSqlValue(teamID));

            DataTable dt = Query.Read(DataBase.fun.login_read(DBName), sqlTeam).Tables[0];


            return dt;
        }
        /// <summary>
        /// 提交审核任务
        /// </summary>
        /// <param name="billID"></param>
        /// <returns></returns>
        public DataTable GetSubmitAuditPigeon(string billID, string DBName)
        {
            // Same pattern as the team lookup, keyed by the bill ID.
            string sqlTeam = string.Format(StringResources.GetString(9059116), EscapeSqlValue(billID));

            DataTable dt = Query.Read(DataBase.fun.login_read(DBName), sqlTeam).Tables[0];

            return dt;
        }
        /// <summary>
        /// 获取登录人的派车单审核任务
        /// </summary>
        /// <param name="billID">派车单号</param>
        /// <param name="submitUser">提交人,可以传空值</param>
        /// <returns></returns>
        public DataTable GetAuditPigeon(string billID, string submitUser, string DBName)
        {
            string strsubmitUserid = "";
            // With a submitter, the filter is built around that user's escaped ID; an empty or
            // null submitter switches to the fixed condition that matches on the copied user.
            if (!string.IsNullOrEmpty(submitUser))
            {
                strsubmitUserid += StringResources.GetString(9059958) + EscapeSqlValue(submitUser) + StringResources.GetString(28787);
            }
            else
            {
                //提交人如果是空值,那么就用抄送人进行匹配
                strsubmitUserid += StringResources.GetString(9059995);
            }

            // The bill ID fills the first slot and the submitter filter the second, and that
            // filter is inserted without further escaping.
            string sqlTeam = string.Format(StringResources.GetString(9060026), EscapeSqlValue(billID), strsubmitUserid);


            DataTable dt = Query.Read(DataBase.fun.login_read(DBName), sqlTeam).Tables[0];

            return dt;
        }

        /// <summary>
        /// Doubles single quotes so a value stays inside a quoted SQL literal, e.g. O'Neil becomes
        /// O''Neil; null passes through as null.
        /// </summary>
#if false // repeat of EscapeSqlValue in SendMessageXG.cs
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif

        #region "调度新增时的推送"

        public partial class SendMessageDispatchModel
        {
            /// <summary>
            /// 车辆单还是其他 1:车辆单 2，其他
            /// </summary>
            public int carBillOrOther { get; set; }
            /// <summary>
            /// SE模式：0只有此账号，1同车队所有账号
            /// MD模式：0，规定账号；1所选账号
            /// </summary>
            public int isEtypeOrMore { get; set; }
            /// <summary>
            /// 1登录，0退出
            /// </summary>
            public int state { get; set; }
            /// <summary>
            /// SE模式：0本账号，1所有账号
            /// MD模式：0，规定账号；1所有账号
            /// </summary>
            public int editUserOrDate { get; set; }
            /// <summary>
            /// 账号ID
            /// </summary>
            public string LoginId { get; set; }
            /// <summary>
            /// 账号姓名
            /// </summary>
            public string LoginName { get; set; }
            /// <summary>
            /// 公司数据库
            /// </summary>
            public string DBName { get; set; }
            /// <summary>
            /// APP皮肤
            /// </summary>
            public string EditionName { get; set; }
            /// <summary>
            /// 订阅频道
            /// </summary>
            public string ZTCode { get; set; }


            /// <summary>
            /// 有停运的推送
            /// </summary>
            public string DispatchStopContent { get; set; }
        }

        public class NoticeUser
        {
            public string UserID { get; set; }
            public string Vchcode { get; set; }
            public string BillType { get; set; }
        }
        #endregion
    }
}
