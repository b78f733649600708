/*
 * Builds SQL text for team deletion, attendance intervals, photo lists, photo wall types, carousel
 * photos, unit names and an export table, then runs it against the database named by DBName. Each
 * method joins resource-string fragments with caller values passed through EscapeSqlValue. The
 * readers return only the first result table. DelTeam returns the int from ExecuteSql. Each call
 * creates its own helper from ConnectionStringProvider.Create(), so the methods share no state and
 * can be called in any order.
 */
using System;
using System.Data;
using System.Text;
using Holders;

namespace DBUtility.WEBEditionName
{
    internal partial class ERPA8Top_98_3 : BaseWEBEditionName
    {
        #region 产品部用来页面直接操作

        public override int DelTeam(string num, string DBName)
        {
            // num is escaped once and reused in all four fragments, so every statement filters on
            // the same value.
            string safeNum = EscapeSqlValue(num);
            // The four statements are joined into one text and sent in a single ExecuteSql call.
            StringBuilder sb = new StringBuilder(ResourceStrings.GetString(500677) + safeNum + ResourceStrings.GetString(32609));
            sb.Append(ResourceStrings.GetString(500790) + safeNum + ResourceStrings.GetString(501002));
            sb.Append(ResourceStrings.GetString(501007) + safeNum + ResourceStrings.GetString(501002));
            sb.Append(ResourceStrings.GetString(501237) + safeNum + ResourceStrings.GetString(501002));
            return DbHelperFactory.Serialize(ConnectionStringProvider.Create(), DBName).ExecuteSql(sb.ToString());
        }

        /// <summary>
        /// 获取考勤间隔时长和线体排序
        /// </summary>
        public override DataTable GetAttenIntervalList(string teamid, string DBName)
        {
            StringBuilder sb = new StringBuilder(ResourceStrings.GetString(501449) + EscapeSqlValue(teamid) + ResourceStrings.GetString(501633));
            return DbHelperFactory.Serialize(ConnectionStringProvider.Create(), DBName).Query(sb.ToString()).Tables[0];
        }

        #endregion

        #region 产品部手机app延伸部分照片墙等动态部分

        /// <summary>
        /// 获取部门考勤照片
        /// </summary>
        public override DataTable GetPhotosList(string numcount, string ptypeid, string DBName)
        {
            DataTable dt = new DataTable();
            StringBuilder sbType = new StringBuilder();
            // A blank or whitespace-only ptypeid leaves sbType empty, so the query runs with no
            // type condition and numcount never reaches the SQL.
            if (ptypeid.ToString().Trim() != "")
            {
                sbType.Append(ResourceStrings.GetString(501664) + EscapeSqlValue(ptypeid) + ResourceStrings.GetString(501697) + EscapeSqlValue(numcount) + ResourceStrings.GetString(18361));
            }
            StringBuilder sb = new StringBuilder();
            // sbType is never null here, so this always takes ToString(), and an empty builder
            // adds nothing.
            sb.Append(ResourceStrings.GetString(501730) + (sbType == null ? null : sbType.ToString()) + ResourceStrings.GetString(501874));
            return DbHelperFactory.Serialize(ConnectionStringProvider.Create(), DBName).Query(sb.ToString()).Tables[0];
        }

        /// <summary>
        /// 获取照片墙类型列表
        /// </summary>
        public override DataTable GetPhotosWallList(string ptypeid, string DBName)
        {
            StringBuilder sbType = new StringBuilder();
            if (ptypeid.ToString().Trim() != "")
            {
                sbType.Append(ResourceStrings.GetString(501664) + EscapeSqlValue(ptypeid) + ResourceStrings.GetString(28787));
            }
            StringBuilder sb = new StringBuilder();
            // Concatenating the builder calls its ToString, so an empty sbType adds nothing
            // between the two fragments.
            sb.Append(ResourceStrings.GetString(501909) + sbType + ResourceStrings.GetString(502127));
            return DbHelperFactory.Serialize(ConnectionStringProvider.Create(), DBName).Query(sb.ToString()).Tables[0];
        }

        /// <summary>
        /// 照片墙轮播图获取
        /// </summary>
        public override DataTable GetWallShowPhotoes(string numcount, string ptypeid, string DBName)
        {
            StringBuilder sbType = new StringBuilder();
            if (ptypeid.ToString().Trim() != "")
            {
                // numcount is used only together with a non-blank ptypeid, the same as in
                // GetPhotosList.
                sbType.Append(ResourceStrings.GetString(501664) + EscapeSqlValue(ptypeid) + ResourceStrings.GetString(502166) + EscapeSqlValue(numcount) + ResourceStrings.GetString(28787));
            }
            StringBuilder sb = new StringBuilder();
            sb.Append(ResourceStrings.GetString(502199) + sbType + ResourceStrings.GetString(502585));
            return DbHelperFactory.Serialize(ConnectionStringProvider.Create(), DBName).Query(sb.ToString()).Tables[0];
        }

        /// <summary>
        /// 获取下拉单位名称
        /// </summary>
        public override DataTable GetUnitName(string typeid, string DBName)
        {
            // typeid is appended last, with no closing fragment after it.
            string sb = ResourceStrings.GetString(502618) + EscapeSqlValue(typeid);
            DataTable dt = DbHelperFactory.Serialize(ConnectionStringProvider.Create(), DBName).Query(sb).Tables[0];
            return dt;
        }

        /// <summary>
        /// 导出应收EXECEL数据
        /// </summary>
        public override DataTable GetBtypecuslodeExcel(string DBName)
        {
            // Even with no arguments, string.Format still parses braces, so a literal brace in
            // this resource text must be doubled.
            string sb = string.Format(ResourceStrings.GetString(502764));
            return DbHelperFactory.Serialize(ConnectionStringProvider.Create(), DBName).Query(sb).Tables[0];
        }

        #endregion

        /// <summary>
        /// Doubling single quotes keeps a value inside a quoted literal, so a'b becomes a''b, and
        /// null passes through as null.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
