/*
 * Maintains user limit groups and product groups by building SQL text with string.Format and
 * running it through DbHelperSQL against the connection string for the given database name. String
 * values pass through SqlText before they are placed between quotes. List methods first put a
 * count(*) with the same filter into the ref count, then run the row query. In several of them the
 * page arguments land in unused placeholders or inside a SQL line comment, so every matching row
 * is returned. Write methods return true when the execution reports at least one affected row.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Web.UI.WebControls;


namespace DBUtility.WEBEditionName
{
    partial class WebEditionQueryProvider : BaseWEBEditionName
    {
        #region 后台维护

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string SqlText(string value)
        {
            // Null passes through unchanged; any other text has each single quote doubled, so it's
            // becomes it''s and stays one SQL literal.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 商品组维护
        /// </summary>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="LimitId"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public override DataTable GetLimitGroupSet(int pagesize, int page, string LimitId, ref int count, string DBName)
        {
            // Counts LIMITGROUP links for this limit ID whose value matches a client code, so only
            // values with a client row are counted.
            string strSql = string.Format(@"select count(*)
                         from INTE_USERLIMIT as a,Inte_Client as b where 
                         limittype = 'LIMITGROUP' and a.LimitValue = b.CLIENTCODE and a.LIMITID='{0}'", SqlText(LimitId));

            count = (int)DbHelperSQL.GetSingle(ContantStr.getConnStr(DBName), strSql);
            // Placeholder {2} sits inside the -- line comment and {1} is not used, so page and
            // pagesize do not restrict the rows. The comment ends at the line break, so the
            // conditions after it still apply.
            string nosql = string.Format(@"select  a.LIMITVALUE,b.CLIENTCODE,b.CLIENTSIGN,b.CLIENTNAME
                         from INTE_USERLIMIT as a,Inte_Client as b where --rownum<={2} and
                         limittype = 'LIMITGROUP' and a.LimitValue = b.CLIENTCODE and a.LIMITID='{0}'", SqlText(LimitId), page + 1, page + pagesize);
            return DbHelperSQL.Query(ContantStr.getConnStr(DBName), nosql).Tables[0];
        }

        /// <summary>
        /// 维护树的方法
        /// </summary>
        /// <param name="DBName"></param>
        /// <param name="sql"></param>
        /// <returns></returns>
        public override DataTable GetTreeTabel(string DBName, string sql)
        {
            // The sql argument runs exactly as given against the named database, and only the
            // first result table is returned.
            return DbHelperSQL.Query(ContantStr.getConnStr(DBName), sql).Tables[0];
        }

        /// <summary>
        /// 用户权限
        /// </summary>
        /// <param name="sort"></param>
        /// <param name="DBName"></param>
        /// <param name="count"></param>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="LimitId"></param>
        /// <returns></returns>
        public override DataTable GetBelrator_UserLimitType(string sort, string DBName, ref int count, int pagesize, int page, string LimitId)
        {
            string strsql = string.Format("select count(*)from Inte_UserLimit where LIMITTYPE='{0}' and LIMITID='{1}'"
                , SqlText(sort), SqlText(LimitId));
            count = (int)DbHelperSQL.GetSingle(ContantStr.getConnStr(DBName), strsql);

            // The template reads only {0} and {3}; the page values at positions 1 and 2 are
            // ignored, so all rows of this type and limit ID are returned while count holds their
            // total.
            string nosql = string.Format("select *from Inte_UserLimit where LIMITTYPE='{0}' and LIMITID='{3}'"
                , SqlText(sort), page + 1, page + pagesize, SqlText(LimitId));
            return DbHelperSQL.Query(ContantStr.getConnStr(DBName), nosql).Tables[0];
        }

        /// <summary>
        /// 更新用户权限
        /// </summary>
        /// <param name="LimitValue"></param>
        /// <param name="LimitId"></param>
        /// <param name="Sort"></param>
        /// <param name="LimitType"></param>
        /// <returns></returns>
        public override bool UpdateLimitGroupSet(string LimitValue, string LimitId, string Sort, string LimitType, string DBName)
        {
            //update 维护商品组设置 
            string strSqlu1 = string.Format(@"update INTE_USERLIMIT set LIMITVALUE='{0}' where LIMITID='{1}' and LIMITVALUE='{2}' and LIMITTYPE='{3}'"
                , SqlText(LimitValue), SqlText(LimitId), SqlText(Sort), SqlText(LimitType));

            // Sort is the current LIMITVALUE to find, and the matching row's value is replaced
            // with LimitValue. The result is true when at least one row changed.
            return (int)DbHelperSQL.ExecuteSqlNum(ContantStr.getConnStr(DBName), strSqlu1) > 0;
        }

        /// <summary>
        /// 更新用户权限列表
        /// </summary>
        /// <param name="LimitValue"></param>
        /// <returns></returns>
        public override bool UpdateLimitGroupSetList(string LimitValue, string LimitId, string LimitType, string DBName)
        {
            // LimitType is a comma-separated list turned into quoted SQL literals: A,B becomes
            // 'A','B'. SqlText returns null for null, so a null LimitType throws here.
            string where = SqlText(LimitType).Replace(",", "','");
            where = "'" + where + "'";
            // Deletes this limit ID's rows whose LIMITVALUE is in that list. LimitValue is passed
            // as {0}, but the template never reads it.
            string strSqld = string.Format(@"delete from  INTE_USERLIMIT where LIMITID='{1}' and LIMITVALUE in ({2})", SqlText(LimitValue), SqlText(LimitId), where);

            return (int)DbHelperSQL.ExecuteSqlNum(ContantStr.getConnStr(DBName), strSqld) > 0;
        }

        /// <summary>
        /// 查询商品组信息
        /// </summary>
        /// <param name="count"></param>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetPtypeGroup(int pagesize, int page, ref int count, string DBName)
        {
            // Only groups whose Operator matches a userInfo LOGINID are counted, the same join the
            // row query uses.
            string sql = @"select count(*) from INTE_PTYPEGROUP a,userInfo b where a.Operator = b.LOGINID";
            count = (int)DbHelperSQL.GetSingle(ContantStr.getConnStr(DBName), sql);
            // The inner query orders groups newest EntryDate first, and the outer one keeps rows
            // while rownum is at most page + pagesize. 1<={0} holds for any page of 0 or more.
            // With size 20, page 0 gives the first 20 rows and page 2 the first 22.
            string nosql = string.Format(@"select b.* from (select   a.*,b.username from INTE_PTYPEGROUP a,userInfo b where a.Operator = b.LOGINID 
                                           order by a.EntryDate DESC)b where 1<={0} and {1}>=rownum", page + 1,
                                          page + pagesize);
            return DbHelperSQL.Query(ContantStr.getConnStr(DBName), nosql).Tables[0];
        }

        public override DataTable GetPtypeGroupSet(string PtypeCode, int pagesize, int page, ref int count, string DBName)
        {
            string strSql = string.Format(@"select count(*) from INTE_PTYPEGROUPSET where TYPEID = '{0}'", SqlText(PtypeCode));
            count = (int)DbHelperSQL.GetSingle(ContantStr.getConnStr(DBName), strSql);

            // Here {0} falls in the line comment and {1} is unused, so every row of the product
            // group is returned.
            strSql = string.Format(@"select * from INTE_PTYPEGROUPSET  where --rownum<{0} and 
                                   TYPEID = '{2}'", page + 1, page + pagesize, SqlText(PtypeCode));

            return DbHelperSQL.Query(ContantStr.getConnStr(DBName), strSql).Tables[0];
        }

        /// <summary>
        /// 根据商品组代码校验是否存在
        /// </summary>
        /// <param name="ptypeCode"></param>
        /// <param name="ptypeName"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool InsertCheckPtypeCode(string ptypeCode, string ptypeName, string DBName)
        {
            // A match needs both code and name equal, so an existing code with a different name
            // does not count as taken.
            string sql = string.Format(@"select count(*) from INTE_PTYPEGROUP where 1>0  and TYPECODE='{0}' and TYPENAME='{1}' ",
                SqlText(ptypeCode), SqlText(ptypeName));

            return (int)DbHelperSQL.GetSingle(ContantStr.getConnStr(DBName), sql) > 0;
        }



        /// <summary>
        /// 加入商品组操作
        /// </summary>
        /// <param name="ptypeCode"></param>
        /// <param name="ptypeName"></param>
        /// <param name="comment"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool AddPtypeGroup(string ptypeCode, string ptypeName, string comment, string DBName)
        {
            // YN starts at 1; the delete method sets it to -1. The EntryDate text comes from
            // DateTime.Now.ToString(), which follows the current culture, and TO_DATE reads it
            // with the fixed pattern shown.
            string strSql = string.Format(@"insert into INTE_PTYPEGROUP (TYPECODE,TYPENAME,YN,COMMENTS,EntryDate) values
                                           ('{0}','{1}','{2}','{3}',TO_DATE('{4}','yyyy-mm-dd HH24:mi:ss'))", SqlText(ptypeCode), SqlText(ptypeName), 1, SqlText(comment), DateTime.Now.ToString());
            int status = (int)DbHelperSQL.ExecuteSqlNum(ContantStr.getConnStr(DBName), strSql);
            return status > 0 ? true : false;

        }

        /// <summary>
        /// 根据修改商品组Code验证修改后重复性
        /// </summary>
        /// <param name="ptypeId"></param>
        /// <param name="ptypeCode"></param>
        /// <param name="ptypeName"></param>
        /// <returns></returns>
        public override bool EditCheckPtypeCode(string ptypeId, string ptypeCode, string ptypeName, string DBName)
        {
            // TYPEID <> ptypeId leaves out the group being edited, so saving it with its own code
            // and name is not reported as a duplicate.
            string sql = string.Format(@"select count(*) from INTE_PTYPEGROUP where 1>0  and TYPECODE='{0}' and TYPENAME='{1}' and TYPEID <> '{2}'",
                SqlText(ptypeCode), SqlText(ptypeName), SqlText(ptypeId));

            return (int)DbHelperSQL.GetSingle(ContantStr.getConnStr(DBName), sql) > 0;
        }

        /// <summary>
        /// 修改商品组
        /// </summary>
        /// <param name="ptypeId"></param>
        /// <param name="ptypeCode"></param>
        /// <param name="ptypeName"></param>
        /// <param name="comment"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool EditPtypeGroup(string ptypeId, string ptypeCode, string ptypeName, string comment, string DBName)
        {
            string strSql = string.Format(@"update INTE_PTYPEGROUP set TYPECODE ='{0}',TYPENAME ='{1}',
                                           COMMENTS ='{2}' where TYPEID = '{3}'",
                SqlText(ptypeCode), SqlText(ptypeName), SqlText(comment), SqlText(ptypeId));
            int status = (int)DbHelperSQL.ExecuteSqlNum(ContantStr.getConnStr(DBName), strSql);
            return status > 0 ? true : false;
        }

        /// <summary>
        /// 根据ID删除商品信息
        /// </summary>
        /// <param name="ptypeId"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool DelPtypeGroup(string ptypeId, string DBName)
        {
            // The group row is kept with YN set to -1, while its member rows in INTE_PTYPEGROUPSET
            // are removed. Both statements go to the database in one ExecuteSqlNum call.
            string strSql = "update INTE_PTYPEGROUP set YN = -1 where TYPEID = '" + SqlText(ptypeId) + "'";
            strSql += "delete from INTE_PTYPEGROUPSET where TYPEID = '" + SqlText(ptypeId) + "'";
            return DbHelperSQL.ExecuteSqlNum(ContantStr.getConnStr(DBName), strSql) > 0;

        }

        /// <summary>
        /// 得到商品信息
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetFastCommodities(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Reads every product code and name with no filter.
            strSql.Append(@"select CODE,NAME from inte_ptype ");
            return DbHelperSQL.Query(ContantStr.getConnStr(DBName), strSql.ToString()).Tables[0];

        }

        /// <summary>
        /// 根据商品组ID删除对应商品组中的信息
        /// </summary>
        /// <param name="ptypeId"></param>
        /// <param name="typeid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool DelPtypeGroupSet(string ptypeId, string typeid, string DBName)
        {
            // ptypeId is matched against TYPEID, the group, and typeid against PTYPECODE, the
            // product within it, so one product leaves one group.
            string strSql = string.Format(@"delete from  INTE_PTYPEGROUPSET where 1>0  and TYPEID='{0}' and PTYPECODE='{1}'",
                SqlText(ptypeId), SqlText(typeid));
            return DbHelperSQL.ExecuteSqlNum(ContantStr.getConnStr(DBName), strSql) > 0;
        }

        /// <summary>
        /// 验证是否重复登录
        /// </summary>
        /// <param name="LoginID"></param>
        /// <returns></returns>
        public override int RepeatLoginID(string LoginID, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // 1>0 is always true, so each appended condition can start with and.
            strSql.Append("select 1 from userinfo where 1>0");
            strSql.Append(string.Format(" and  LoginID='{0}' ", SqlText(LoginID)));
            // Returns the number of userinfo rows with this LoginID: 0 means it is unused, and
            // more than 1 means duplicates exist.
            return DbHelperSQL.Query(ContantStr.getConnStr(DBName), strSql.ToString()).Tables[0].Rows.Count;
        }

        #endregion
    }
}
