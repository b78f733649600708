using System.Data;
using System.Text;
using Holders;
using System;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// web版数据库访问实现
    /// </summary>
    internal partial class ERPA8Top_98_3 : BaseWEBEditionName
    {
        #region 智能续费消费配置
        public override DataTable GetAutoCheckInList(int page, int pagesize, ref int count, string DBName)
        {
            string countSql = StringResources.GetString(556801);
            count = (int)DtHelper.GetWebSQLHelper(DBName).GetSingle(countSql);
            StringBuilder sql = new StringBuilder();
            sql.Append(string.Format(StringResources.GetString(557147), page + IntConstants.Get(59092), page + pagesize));
            var data = DtHelper.GetWebSQLHelper(DBName).Query(Convert.ToString(sql));
            return data.Tables[IntConstants.Get(59096)];
        }

        public override DataTable GetALLAutoCheckInList(string DBName)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append(StringResources.GetString(558003));
            var data = DtHelper.GetWebSQLHelper(DBName).Query(Convert.ToString(sql));
            return data.Tables[IntConstants.Get(59100)];
        }

        public override DataTable GetTimeSpanSign(string DBName)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append(StringResources.GetString(558319));
            var data = DtHelper.GetWebSQLHelper(DBName).Query(Convert.ToString(sql));
            return data.Tables[IntConstants.Get(59104)];
        }

        public override int UpdateTimeSpanSign(string tine, string DBName)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append(StringResources.GetString(558446) + QuoteSafe(tine) + StringResources.GetString(558527));
            return DtHelper.GetWebSQLHelper(DBName).ExecuteSql(Convert.ToString(sql));
        }

        public override DataTable GetTimeset(string DBName)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append(StringResources.GetString(558681));
            var data = DtHelper.GetWebSQLHelper(DBName).Query(Convert.ToString(sql));
            return data.Tables[IntConstants.Get(59108)];
        }

        public override int UpdateTimeset(string tine, string DBName)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append(StringResources.GetString(558446) + QuoteSafe(tine) + StringResources.GetString(559087));
            return DtHelper.GetWebSQLHelper(DBName).ExecuteSql(Convert.ToString(sql));
        }

        public override int DeleteAutoCheckInPerson(string LoginID, string Num, string DBName)
        {
            StringBuilder sql = new StringBuilder();
            string[] parts = new string[IntConstants.Get(59112)];
            parts[IntConstants.Get(59116)] = StringResources.GetString(559231);
            parts[IntConstants.Get(59120)] = QuoteSafe(LoginID);
            parts[IntConstants.Get(59124)] = StringResources.GetString(559332);
            parts[IntConstants.Get(59128)] = QuoteSafe(Num);
            parts[IntConstants.Get(59132)] = StringResources.GetString(18361);
            sql.Append(string.Concat(parts));
            return DtHelper.GetWebSQLHelper(DBName).ExecuteSql(Convert.ToString(sql));
        }

        public override int isrecord(string LoginID, string DBName)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append(StringResources.GetString(559476) + QuoteSafe(LoginID) + StringResources.GetString(18361));
            var data = DtHelper.GetWebSQLHelper(DBName).Query(Convert.ToString(sql));
            var table = data.Tables[IntConstants.Get(59172)];
            return table.Rows.Count;
        }

        public override DataTable GetNewAutoCheckInPersonList(int page, int pagesize, ref int count, string @where, string DBName)
        {
            string countSql = StringResources.GetString(559579) + (@where);
            count = (int)DtHelper.GetWebSQLHelper(DBName).GetSingle(countSql);
            StringBuilder sql = new StringBuilder();
            sql.Append(string.Format(StringResources.GetString(559847), @where, page + IntConstants.Get(59176), page + pagesize));
            var data = DtHelper.GetWebSQLHelper(DBName).Query(Convert.ToString(sql));
            return data.Tables[IntConstants.Get(59180)];
        }
        #endregion

        #region 获取主机配置信息
        public override DataTable GetUserList(string DBName)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append(StringResources.GetString(560439));
            var data = DtHelper.GetWebSQLHelper(DBName).Query(Convert.ToString(sql));
            return data.Tables[IntConstants.Get(59184)];
        }
        #endregion

        #region 支付宝微信扫一扫跟二维码分享图片设置
        public override int DelAliOrWeChat(string typename, string DBName)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append(StringResources.GetString(560671) + QuoteSafe(typename) + StringResources.GetString(18361));
            return DtHelper.GetWebSQLHelper(DBName).ExecuteSql(Convert.ToString(sql));
        }

        public override int UpdateAliOrWeChat(string type, byte[] imagebyte, string src, string DBName)
        {
            StringBuilder sql = new StringBuilder();
            string[] parts = new string[IntConstants.Get(59188)];
            parts[IntConstants.Get(59192)] = StringResources.GetString(560901);
            parts[IntConstants.Get(59196)] = QuoteSafe(src);
            parts[IntConstants.Get(59200)] = StringResources.GetString(561016);
            parts[IntConstants.Get(59204)] = QuoteSafe(type);
            parts[IntConstants.Get(59208)] = StringResources.GetString(18361);
            sql.Append(string.Concat(parts));
            return DtHelper.GetWebSQLHelper(DBName).ExecuteSqlInsertImg(Convert.ToString(sql), imagebyte);
        }

        public override DataTable GetUserConfiguration(string DBName)
        {
            StringBuilder sql = new StringBuilder(StringResources.GetString(561053));
            var data = DtHelper.GetWebSQLHelper(DBName).Query(Convert.ToString(sql));
            return data.Tables[IntConstants.Get(59212)];
        }
        #endregion

        #region 获取用户配置表
        public override DataTable GetUserConfigurationByHtml(string DBName, string ConfigurationName)
        {
            StringBuilder sql = new StringBuilder(StringResources.GetString(561399) + QuoteSafe(ConfigurationName) + StringResources.GetString(561777));
            var data = DtHelper.GetWebSQLHelper(DBName).Query(Convert.ToString(sql));
            return data.Tables[IntConstants.Get(59216)];
        }
        #endregion

        #region 充值预警
        public override DataTable GetAlertUserConfiguration(string DBName)
        {
            StringBuilder sql = new StringBuilder(StringResources.GetString(561995));
            var data = DtHelper.GetWebSQLHelper(DBName).Query(Convert.ToString(sql));
            return data.Tables[IntConstants.Get(59220)];
        }
        #endregion

        public override DataTable GetFrontDeskGlobalConfiguration(string DBName)
        {
            StringBuilder sql = new StringBuilder(StringResources.GetString(571309));
            var data = DtHelper.GetWebSQLHelper(DBName).Query(Convert.ToString(sql));
            return data.Tables[IntConstants.Get(59224)];
        }

#if false // repeat of ERPA8Top_98_3.MapBtypeBillInfo.cs (QuoteSafe): the copy there is built
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string QuoteSafe(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}
