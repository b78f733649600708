using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using DBUtility.TabelEntity;
using Model;
using Newtonsoft.Json.Linq;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 招投标版本V1.7.0
    /// </summary>
    partial class WebEditionQueryProvider : BaseWEBEditionName
    {
        #region 20150806后新增功能
        #region 用户权限组

        /// <summary>
        /// 设置生产厂家
        /// </summary>
        /// <param name="btypeid"></param>
        /// <param name="fullname"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int SetProducer(String btypeid, String fullname, string DBName)
        {
            StringBuilder sbstr = new StringBuilder();
            // The same two inputs each fill two slots: btypeid fills both the id and noteid, and
            // fullname fills both the name and the note.
            sbstr = sbstr.Append(string.Concat(new string[] { BaseSQLString.Strid(), EscapeSqlLiteral(btypeid),
                BaseSQLString.Strname(), EscapeSqlLiteral(fullname), BaseSQLString.Strnote(), EscapeSqlLiteral(fullname),
                BaseSQLString.Strnoteid(), EscapeSqlLiteral(btypeid), BaseSQLString.Strptypeid() }));
            return DbHelperSQL.ExecuteSql(AccountHelper.Instance.SetCurSystem(DBName), sbstr.ToString());
        }

        public override string IsUserPower(string DBName)
        {
            string firstVal = @" select id,UserName from users ";
            // GetSingle hands back one value, and ToString is called on it directly.
            return DbHelperSQL.GetSingle(AccountHelper.Instance.SetCurSystem(DBName), firstVal).ToString();
        }

        /// <summary>
        /// 获取权限组列表
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pagesize"></param>
        /// <param name="count"></param>
        /// <param name="where"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetWLTUserRightsList(int page, int pagesize, ref int count, string where, string DBName)
        {
            StringBuilder sbWhere = new StringBuilder("");
            // The search text is matched as a substring against both the group's Id and its Name,
            // joined with OR.
            if (string.IsNullOrWhiteSpace(where) == false)
                sbWhere.AppendFormat(SQLTableAlias.RightGroupAlias + ".[Id] like '%{0}%' or {1}.Name like '%{2}%' ",
                    EscapeSqlLiteral(where), SQLTableAlias.RightGroupAlias, EscapeSqlLiteral(where));

            // The count query wraps the WHERE text built above. When the search text is empty,
            // that text is empty too.
            String strSelect = String.Format("SELECT * from  ({0} ) T", sbWhere);
            count = Convert.ToInt32(DbHelperSQL.GetSingle(AccountHelper.Instance.SetCurSystem(DBName), strSelect));

            // Same bounds as above: page is the offset of the row before the first one wanted, so
            // page 0 with pagesize 20 gives rows 1 to 20.
            string strSql = string.Format(SQLActionExecutionAlias.ReportSorageProcedure, (page + 1)
                , (page + pagesize), sbWhere);

            return DbHelperSQL.Query(AccountHelper.Instance.SetCurSystem(DBName), strSql).Tables[0];
        }

        /// <summary>
        /// 获取权限设置模块
        /// </summary>
        /// <param name="typeid"></param>
        /// <param name="VirualName"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetisstopUserRegister(string typeid, string VirualName, string DBName)
        {
            string whereSql = "";
            if (String.IsNullOrWhiteSpace(VirualName) == false)
                whereSql = String.Format(@" and typename like '%{0}%' ", EscapeSqlLiteral(VirualName));
            else
                whereSql = 0 == typeid.Length ? @" and pid=1 " : @" ";
            // typeid is parsed only after typeid.Length has been read, so a null typeid fails on
            // the length check rather than here. An empty typeid adds the "pid=1" filter and
            // fills the CASE slots with NULL.
            string safeTypeId = 0 == typeid.Length ? "NULL" : IntegerSqlLiteral(typeid);
            // Placeholder {1} takes the typeid; {0} is passed but not used. A positive id makes the CASE
            // yield 1, so every menu passes that test. Otherwise a menu passes only when ",pid,"
            // is found in the group's menus plus bpid text. The last line also keeps only ids from
            // GetWebIDSql, or rows with pid 1.
            string StrSql = String.Format(@"SELECT * FROM Litemall_Webmenu WITH(NOLOCK)
											WHERE ( 1 = CASE 
												  WHEN {1} > 0 THEN 1
												  WHEN INSTR ( ( SELECT  (menus + bpid)
													FROM    {2} WITH(NOLOCK)
													where rightid = {3} limit 0,1
												  ),',' + CAST(pid AS VARCHAR(10)) + ',' ) = 0 THEN -1
												  WHEN INSTR ( ( SELECT  (menus + bpid)
													FROM    {4} WITH(NOLOCK)
													where rightid = {5} limit 0,1
												  ),',' + CAST(pid AS VARCHAR(10)) + ',' ) <> 0 THEN 1
												  ELSE 0
												  END {6}) 
											and ( id in ( {7} ) or pid = 1 ) ", safeTypeId, safeTypeId
                , WLTTableName.nf_rightsgroup_addition, safeTypeId, WLTTableName.nf_rightsgroup_addition, safeTypeId, whereSql
                , GetWebIDSql(DBName));
            DataTable dt = DbHelperSQL.Query(AccountHelper.Instance.SetCurSystem(DBName), StrSql).Tables[0];
            return dt;
        }
        #endregion

        #region 专家登录（设置绑定评审手机）
        /// <summary>
        /// 更新专家绑定评审手机
        /// </summary>
        /// <param name="loginid"></param>
        /// <param name="guid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool updateBindingPnoneMode(string loginid, string guid, string DBName)
        {
            // Sets the phone binding and resets IsCleared to 0 for every user whose UserCheck
            // equals loginid. The result is true when at least one row changed.
            string[] strTextVar = { @" Update LitEmall_user 
                                            set applyuserid = '", EscapeSqlLiteral(guid), @"',IsCleared=0
                                            where UserCheck = '", EscapeSqlLiteral(loginid), "'" };
            string StrSql = string.Concat(strTextVar);
            return DbHelperSQL.ExecuteSql(AccountHelper.Instance.SetCurSystem(DBName), StrSql) > 0;
        }

        /// <summary>
        /// 删除专家绑定评审手机
        /// </summary>
        /// <param name="loginid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool delBindingPnoneMode(string loginid, string DBName)
        {
            // The closing quote arrives as the {1} argument, so the finished text ends with
            // loginid'. Only the binding value is cleared here; IsCleared is not touched.
            string StrSql = string.Format(@" Update LitEmall_user set applyuserid = ''
                                            where UserCheck = '{0}{1} ", EscapeSqlLiteral(loginid), "'");

            return DbHelperSQL.ExecuteSql(AccountHelper.Instance.SetCurSystem(DBName), StrSql) > 0;
        }
        #endregion

        #region 设置权限管理

        /// <summary>
        /// 权限分组
        /// </summary>
        /// <returns></returns>
        public override DataTable GetRightsGroup(string DBName, int pagesize, int page, ref int count)
        {
            // Rows are asked for from page+1 to page+pagesize, so page works as a row offset, not
            // a page number. For example, page 20 with pagesize 10 asks for rows 21 to 30.
            string strWhere = string.Format(DBCommonInfo.SQLFormatWLTRightsGroupLikeAndPageQuery, (page + 1), (page + pagesize));
            string strSelect = string.Format(DBCommonInfo.SQLFormatWLTRightsGroupTotalCount);
            count = Convert.ToInt32(DbHelperSQL.GetSingle(
                AccountHelper.Instance.SetCurSystem(DBName), strSelect));
            return DbHelperSQL.Query(
                AccountHelper.Instance.SetCurSystem(DBName), strWhere).Tables[0];
        }

        /// <summary>
        /// 验证权限分组编号和名称不能重复
        /// </summary>
        /// <param name="limitCode"></param>
        /// <param name="limitName"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool ExistLimitGroup(string limitCode, string limitName, string DBName)
        {
            string strSql = string.Format(DBCommonInfo.SQLFormatLimitExistLimitGroup, EscapeSqlLiteral(limitCode), EscapeSqlLiteral(limitName));
            // A count above zero means the code or the name is already in use.
            return Convert.ToInt32(
               DbHelperSQL.GetSingle(AccountHelper.Instance.SetCurSystem(DBName), strSql)) > 0;
        }

        /// <summary>
        /// 编辑权限分组
        /// </summary>
        /// <param name="LimitId"></param>
        /// <param name="limitCode"></param>
        /// <param name="limitName"></param>
        /// <param name="comment"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool EditLimitGroup(string LimitId, string limitCode, string limitName, string comment, string DBName)
        {
            string Sql = string.Format(DBCommonInfo.SQLFormatLimitEditLimitGroup, EscapeSqlLiteral(limitCode), EscapeSqlLiteral(limitName), EscapeSqlLiteral(comment), EscapeSqlLiteral(LimitId));
            int count = DbHelperSQL.ExecuteSql(AccountHelper.Instance.SetCurSystem(DBName), Sql);
            return count > 0;
        }

        /// <summary>
        /// 删除权限分组按钮
        /// </summary>
        /// <param name="id"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool DelLimitGroup(string id, string DBName)
        {
            // The second statement runs only if the first one changed rows. The result reflects
            // only that first statement, and the count from the second is ignored.
            string Sql = String.Format(BaseSQLString.WLT_ISCOPY_RIGHTGROUP_1, EscapeSqlLiteral(id));
            if (DbHelperSQL.ExecuteSql(AccountHelper.Instance.SetCurSystem(DBName), Sql) > 0)
            {
                Sql = String.Format(BaseSQLString.WLT_ISCOPY_RIGHTGROUP_USERRIGN_2, EscapeSqlLiteral(id));
                int tempcont = DbHelperSQL.ExecuteSql(AccountHelper.Instance.SetCurSystem(DBName), Sql);
                return true;
            }
            return false;
        }

        /// <summary>
        /// 增加权限分组按钮
        /// </summary>
        /// <param name="limitCode"></param>
        /// <param name="limitName"></param>
        /// <param name="comment"></param>
        /// <param name="DBName"></param>
        /// <param name="LoginID"></param>
        /// <returns></returns>
        public override bool AddLimitGroup(string limitCode, string limitName, string comment, string DBName, string LoginID)
        {
            // The creation time is DateTime.Now formatted with the current culture, so the text
            // stored depends on the server's regional settings.
            string Sql = string.Format(DBCommonInfo.SQLFormatLimitAddLimitGroup, EscapeSqlLiteral(limitCode), EscapeSqlLiteral(limitName), EscapeSqlLiteral(comment), DateTime.Now.ToString());
            bool flag = DbHelperSQL.ExecuteSql(AccountHelper.Instance.SetCurSystem(DBName), Sql) > 0;
            if (flag)
            {
                // This follow-up runs only after the insert succeeds. Its row count is ignored, so
                // the result reports the insert alone.
                Sql = string.Format(DBCommonInfo.SQLFormatLimitUpdateRightsGroup, EscapeSqlLiteral(limitCode), EscapeSqlLiteral(LoginID));
                int tempcont = DbHelperSQL.ExecuteSql(AccountHelper.Instance.SetCurSystem(DBName), Sql);
            }
            return flag;
        }

        /// <summary>
        /// 编辑权限分配中，名称重复校验
        /// </summary>
        /// <param name="LimitId"></param>
        /// <param name="limitCode"></param>
        /// <param name="limitName"></param>
        /// <param name="DBName"></param>
        /// <returns>存在返回true，不存在返回false</returns>
        public override bool ExistEditLimitGroup(string LimitId, string limitCode, string limitName, string DBName)
        {
            string Sql = string.Format(DBCommonInfo.SQLFormatLimitExistEditLimitGroup, EscapeSqlLiteral(limitCode), EscapeSqlLiteral(limitName), EscapeSqlLiteral(LimitId));
            // True when some other group already holds this code or name, as reported by the query
            // built from the id.
            return Convert.ToInt32(
              DbHelperSQL.GetSingle(AccountHelper.Instance.SetCurSystem(DBName), Sql)) > 0;
        }

        #endregion

        #region 快速分配

        public override DataTable GetFastSetRightsGroup(string DBName)
        {
            string StrSql = @"select * from WLT_Unitall";
            return DbHelperSQL.Query(AccountHelper.Instance.SetCurSystem(DBName), StrSql).Tables[0];
        }

        public override DataTable GetRightsByRightsGroupId(String id, string DBName)
        {
            StringBuilder sbWhere = new StringBuilder();
            // "_1" goes in as a format argument, so the LIKE pattern becomes '%>_1<%'. In LIKE,
            // the underscore matches any single character.
            sbWhere = sbWhere.AppendFormat(@"SELECT * FROM Users WITH(NOLOCK) where 1=1 and sId =(select sid from WLT_RightsGroup where Id ={0} and type=1) 
                                                 and SortoType like '%>{1}<%'", IntegerSqlLiteral(id), "_1");
            return DbHelperSQL.Query(AccountHelper.Instance.SetCurSystem(DBName), sbWhere.ToString()).Tables[0];
        }
        #endregion
        #endregion

#if false // repeat of WebEditionQueryProvider.AutoCheckInAndConfig.cs (EscapeSqlLiteral): the copy there is built
        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL string, as in O'Neil
        /// becoming O''Neil. Null stays null. It does nothing for text that is not inside quotes.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif

        /// <summary>
        /// Turns a numeric id into a SQL integer literal. Null or empty comes back unchanged, so
        /// the caller's SQL gets an empty slot there. Any other text must parse as a long under the
        /// invariant culture, or an ArgumentException is thrown before any SQL runs. The result is
        /// written back from the parsed number, so " 42" or "+42" becomes "42".
        /// </summary>
        private static string IntegerSqlLiteral(string value)
        {
            if (string.IsNullOrEmpty(value))
                return value;
            long number;
            if (!long.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
                throw new ArgumentException("Value must be an integer.", "value");
            return number.ToString(CultureInfo.InvariantCulture);
        }
    }
}
