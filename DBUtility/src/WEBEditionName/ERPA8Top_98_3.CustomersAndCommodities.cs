/*
 * Builds SQL text for delivery addresses, route lists, customer extension checks, salesperson
 * assignment, overdue visits, follow-up plans or notes, stock standards, commodity pages and the
 * seedling type tree, and runs it against the database chosen by DBName through
 * DataBase.GetDatabase. Every caller-supplied text value passes through SqlValue, or through
 * SqlValueList for comma lists, before it is placed between single quotes. The paged methods run a
 * count query first and fill the ref count argument, then fetch a single page.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Model;
using System.Text;

namespace DBUtility.WEBEditionName
{
    partial class ERPA8Top_98_3: BaseWEBEditionName
    {
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlValue(string value)
        {
            // Doubling each single quote keeps the value inside its quoted SQL literal, so O'Neil
            // becomes O''Neil; null stays null and is concatenated as an empty string by the
            // callers.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 将逗号分隔的编号转为带引号的SQL列表
        /// </summary>
        private static string SqlValueList(string values)
        {
            // Null input gives null; an empty string splits into one empty item and yields ''
            // rather than an empty list.
            if (values == null) return null;
            string[] items = values.Split(',');
            for (int i = 0; i < items.Length; i++)
            {
                string item = items[i].Trim();
                // Items the caller already quoted lose one surrounding pair before escaping, so
                // they are not quoted twice; a lone ' is shorter than two characters and is
                // escaped instead of stripped.
                if (item.Length >= 2 && item.StartsWith("'") && item.EndsWith("'"))
                {
                    item = item.Substring(1, item.Length - 2);
                }
                // For example, "a, 'b',c'd" gives 'a','b','c''d', which is ready for an IN (...)
                // clause.
                items[i] = "'" + SqlValue(item) + "'";
            }
            return string.Join(",", items);
        }

        /// <summary>
        /// 更新配送地址经纬度
        /// </summary>
        public override int UpdateResolutionAddress(string btypeid, string Longitude, string Latitude, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // The row is matched on SDID against the btypeid argument; the result is whatever
            // GeneralUpdate returns for the statement.
            strSql.Append(string.Concat(new string[] {
                        "update t_resolutionaddress set Latitude='", SqlValue(Latitude),
                        "',Longitude='", SqlValue(Longitude),
                        "',Latitude=", DateTime.Now.ToString("yyyyMMddHHmmss"),
                        " where (SDID = '", SqlValue(btypeid), "')"
                        }));
            return DataBase.GetDatabase(DBName).GeneralUpdate(strSql.ToString());
        }

        /// <summary>
        /// 判断客户是否已有配送地址
        /// </summary>
        public override int isResolutionAddress(string btypeid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from t_resolutionaddress ");
            strSql.Append(" where BTypeID='" + SqlValue(btypeid) + "'");
            DataTable dt = DataBase.GetDatabase(DBName).Query(strSql.ToString()).Tables[0];
            // The result is the number of rows the query returned, so 0 means the customer has no
            // row in t_resolutionaddress.
            return int.Parse(dt.Rows.Count.ToString());
        }

        /// <summary>
        /// 获取路线
        /// </summary>
        public override DataTable GetAllLinesForSelect(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // The value and text aliases shape the rows for select lists; lines with classtype 3
            // are left out.
            strSql.Append("SELECT LID AS value,fullname AS text,ClassType FROM t_line where classtype !=3");
            return DataBase.GetDatabase(DBName).Query(strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// 检查客返是否拓展过资料
        /// </summary>
        public override int ExistBtypeExtendInfo(string btypeid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select Count(1) AS C from t_btypeextendinfo ");
            strSql.Append(" where BTypeID='" + SqlValue(btypeid) + "'");
            // Reads the single COUNT cell, so this returns 0 when no extension row exists and more
            // than 1 if duplicates are stored.
            return Convert.ToInt32(DataBase.GetDatabase(DBName).Query(strSql.ToString()).Tables[0].Rows[0][0]);
        }

        /// <summary>
        /// 批量给客户设置业务员
        /// </summary>
        /// <param name="customerids"></param>
        /// <param name="employeeid"></param>
        public override int SetCustomerEmployee(string employeeid, string customerids, string DBName)
        {
            // employeeid comes before customerids in the signature, the reverse of the documented
            // parameter order, so callers must pass them in signature order; the ids become a
            // quoted IN list through SqlValueList.
            string[] param = {
                "update t_businessteammember set DutiesID='", SqlValue(employeeid),
                "' where BaseBusinessID in (", SqlValueList(customerids),
                ")"
            };
            StringBuilder strSql = new StringBuilder();
            strSql.Append(string.Concat(param));
            return DataBase.GetDatabase(DBName).GeneralUpdate(strSql.ToString());
        }

        /// <summary>
        /// 获取逾期拜访列表
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pagesize"></param>
        /// <param name="count"></param>
        /// <param name="DBName"></param>
        public override DataTable GetOverdueVisitList(int page, int pagesize, ref int count, string DBName)
        {
            // The count uses the same AssociatedType=4 filter as the page query, so the total
            // matches the rows that paging walks through.
            count = Convert.ToInt32(DataBase.GetDatabase(DBName).GetSingle("SELECT COUNT(1) FROM t_bustorepartner WHERE BTStoreID IN (SELECT ABID FROM T_ASSOCIATEDBUSINESS WHERE AssociatedType=4)"));
            // page is 1-based: with page=2 and pagesize=10 the BETWEEN bounds are (2-1)*10+1=11
            // and 10*2=20, so rows 11 to 20 of the SDID-descending numbering are returned.
            string strSql = string.Format("SELECT * FROM (SELECT ROW_NUMBER() OVER (ORDER BY SDID DESC)as row,* FROM t_bustorepartner where (BTStoreID IN (SELECT ABID FROM T_ASSOCIATEDBUSINESS WHERE AssociatedType=4))) T_TABLE WHERE row BETWEEN ({1} - 1) * {0} + 1 and {0} * {1}",
                    pagesize, page);

            return DataBase.GetDatabase(DBName).Query(strSql).Tables[0];
        }

        /// <summary>
        /// 获取跟进计划或是备忘录
        /// </summary>
        /// <param name="type"></param>
        /// <param name="btypeid"></param>
        /// <param name="DBName"></param>
        public override DataTable GetPlanOrNote(string type, string btypeid, string DBName)
        {
            // Type "4" selects open follow-up plans (TaskType 1 and IsFinishPlan 0); any other
            // value, null included, falls through to the uploaded note entries with TaskType 2.
            if (StringHelper.IsEqual(type, "4"))
            {
                string strSql = "SELECT t_FollowUpPlanMaster.SDID,t_FollowUpPlanMaster.CreateUser,t_userinfo.UserName,ContactPeopleID,"
                    + "ContactPeople,ContactModeID,ModeName,Contents,TaskType,ForseeDate,Remark,Priority,InterACode,BTDID,BID,BTypeID,IsFinishPlan,"
                    + "FinishPlanDate,PTypeTID,t_FollowUpPlanMaster.CreateDate,UpdateDate,BillID,BillNumber,SourceMasterID,SourceType,SourceBillNumber,"
                    + "BillType FROM t_FollowUpPlanMaster JOIN t_userinfo ON UserID=t_FollowUpPlanMaster.CreateUser left JOIN V_ContactModeDefine ON "
                    + "t_FollowUpPlanMaster.ContactModeID=V_ContactModeDefine.ModeID AND TaskType=V_ContactModeDefine.Type where "
                    + "(TaskType='1' and t_followupplanmaster.IsFinishPlan='0') and BTypeID='"
                    + SqlValue(btypeid) + "'";

                return DataBase.GetDatabase(DBName).Query(strSql).Tables[0];
            }
            else
            {
                // The right join to V_ContactModeDefine sits after the left join to t_userinfo, so
                // the TaskType and BTypeID filters in the WHERE clause decide which rows are kept.
                string strSql = "SELECT t_UploadLocalFile_Entry.remark,t_UploadLocalFile_Entry.sourcebilldate,t_UploadLocalFile_Entry.sourcebillnumber,t_UploadLocalFile_Entry.SDID,t_UploadLocalFile_Entry.CreateUser,t_userinfo.UserName,"
                    + "t_UploadLocalFile_Entry.ContactPeopleID,t_UploadLocalFile_Entry.ContactPeople,t_UploadLocalFile_Entry.ContactModeID,ModeName,"
                    + "t_UploadLocalFile_Entry.Contents,TaskType,t_UploadLocalFile_Entry.CreateDate,t_UploadLocalFile_Entry.UpdateDate FROM "
                    + "t_UploadLocalFile_Entry left JOIN t_userinfo ON UserID=t_UploadLocalFile_Entry.CreateUser right JOIN V_ContactModeDefine ON "
                    + "t_UploadLocalFile_Entry.ContactModeID=V_ContactModeDefine.ModeID AND TaskType=V_ContactModeDefine.Type where "
                    + "(TaskType='2') and BTypeID='"
                    + SqlValue(btypeid) + "'";

                return DataBase.GetDatabase(DBName).Query(strSql).Tables[0];
            }
        }

        /// <summary>
        /// 保存库存安全单价
        /// </summary>
        /// <param name="value1"></param>
        /// <param name="value2"></param>
        /// <param name="typeid"></param>
        /// <param name="DBName"></param>
        public override int SaveStockStandard(string value1, string value2, string typeid, string DBName)
        {
            // typeid names the target table, with ] doubled so it stays inside the brackets;
            // typeid "5" gives [t_Type5]. The same typeid is then stored as ParType.
            string str = "insert into [t_Type" + (typeid == null ? null : typeid.Replace("]", "]]")) + "] (ParType,StockStandard,FullName,Remark,IsCanEdit,IsEnabled)";
            // The value order is ParType, StockStandard, FullName, so value1 becomes StockStandard
            // and value2 FullName; Remark is empty and IsCanEdit and IsEnabled are both 1.
            str = string.Concat(new string[] { 
                str, " values ('", 
                SqlValue(typeid), "','",
                SqlValue(value1), "','",
                SqlValue(value2), "','',1,1)" });
            return DataBase.GetDatabase(DBName).GeneralUpdate(str);
        }

        /// <summary>
        /// 获取商品信息
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pagesize"></param>
        /// <param name="count"></param>
        /// <param name="parid"></param>
        /// <param name="typeid"></param>
        /// <param name="contion"></param>
        /// <param name="fullname"></param>
        /// <param name="code"></param>
        /// <param name="tag"></param>
        /// <param name="hasimg"></param>
        /// <param name="DBName"></param>
        public override DataTable GetCommoditiesInfo(int page, int pagesize, ref int count, string parid, string typeid, string contion, string fullname, string code, string tag, string hasimg, string DBName)
        {
            string str = "";
            if (StringHelper.IsNotNullOrWhiteSpace(fullname))
            {
                // Each filter is added only when its argument has visible text, so blank search
                // fields put no condition on the query.
                str = StringHelper.AddStrAndGetSingleStr(str, "FullName", fullname, "&");
            }
            if (StringHelper.IsNotNullOrWhiteSpace(code))
            {
                str = StringHelper.AddStrAndGetSingleStr(str, "Code", code, "&");
            }
            if (StringHelper.IsNotNullOrWhiteSpace(tag))
            {
                string[] param = { 
                "TargetTable", "t_skulabel", 
                "Condition", str, 
                "TargetTableCol", "PMID",
                "SourceID", "SDID",
                "KeywordCol", "Keyword",
                "Keywords", tag
            };
                // A tag search replaces the condition built so far with the result of
                // PackageString, which receives the current str as its Condition entry, so the
                // name and code filters are passed into it rather than lost.
                str = StringHelper.PackageString(param);
            }
            if (StringHelper.IsNotNullOrWhiteSpace(hasimg))
            {
                // Convert.ToBoolean accepts only "true" or "false" in any letter case and throws
                // FormatException for other text such as "1".
                if (Convert.ToBoolean(hasimg))
                {
                    str = str + " and pic1<>''";
                }
                else
                {
                    str = str + " and pic1=''";
                }
            }
            if (StringHelper.IsNotNullOrWhiteSpace(typeid))
            {
                str = StringHelper.AddStrAndGetSingleStr(str, "ParType", typeid, "=");
            }
            else
            {
                // With no typeid, the query is limited to types whose ParType is below 408 instead
                // of a single parent type.
                str = str + "  and t_type.ParType<408";
            }
            // The condition string is combined with the join from T_GoodsInfo.ParID to
            // t_Type.TypeID and then used by both the count query and the page query.
            string strSql = StringHelper.AddStrAndGetSingleStr(" and ", "t_goodsinfo", str, string.Format("{0} = {1}", "T_GoodsInfo.ParID", "t_Type.TypeID"));
            // The total is read from the first cell of the count table before the page is fetched,
            // so the ref count argument holds the whole match count, not the size of this page.
            count = Convert.ToInt32(DataBase.GetDatabase(DBName).SingleTable(CreateSQLText.ERPA8top_98_3.GetCommodityInfoCount(strSql), DataTable_TableNames.T_TABLE_NAME).Rows[0][0]);
            StringBuilder builder = new StringBuilder();
            builder.Append(CreateSQLText.ERPA8top_98_3.GetCommoditiesInfo(pagesize, strSql, page));
            return DataBase.GetDatabase(DBName).GeneralTable(builder.ToString(), DataTable_TableNames.TABLE_TABLE_NAME);

        }

        /// <summary>
        /// 获取种苗树形列表
        /// </summary>
        public override DataTable GetWLTCommoditiesTreeList(string DBName,string TypeID)
        {
            StringBuilder strSql = new StringBuilder();
            if (StringHelper.IsNotNullOrWhiteSpace(TypeID))
            {
                // A non-blank TypeID uses the generated child query; otherwise the root level is
                // returned: TypeClass 1 rows under ParType 3.
                strSql.Append(CreateSQLText.ERPA8top_98_3.GetWLTCommoditiesTreeList(TypeID));
            }
            else
            {
                // HasChildren and IsParent are built by the same CASE, so they always agree, one
                // as a number and one as text.
                strSql.Append("SELECT TypeID AS value, FullName AS text, TypeID AS id,ParID,ParType,'1' AS type, CASE ParType WHEN A3 THEN 1 ELSE 0 END AS HasChildren"
                + ",CASE ParType WHEN A3 THEN '1' ELSE '0' END AS IsParent FROM T_Type WHERE ParType =3 AND TypeClass=1");
            }
            return DataBase.GetDatabase(DBName).GeneralTable(strSql.ToString(), DataTable_TableNames.TABLE_TABLE_NAME);
        }
    }
}
