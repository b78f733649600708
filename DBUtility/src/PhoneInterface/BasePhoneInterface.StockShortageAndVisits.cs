/*
 * Runs report and lookup queries for the phone interface against a target database whose
 * connection string comes from DBConnect.GetConnectionStringByTargetDBName with
 * PubSqlClass.Org_UsersDec. The stock-shortage report picks one of three SQL shapes by edition
 * name. The other methods take SQL pieces from PubSqlClass, CommonCls or StringResources, extend
 * them with caller values, and return a DataTable, a single value or a success flag. Values placed
 * in quoted literals have their single quotes doubled first, and the one caller-named column is
 * quoted with SqlCommandBuilder.QuoteIdentifier.
 */
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using Maticsoft.DBUtility;//Please add references
using System;
using Holders;

namespace DBUtility.PhoneInterface
{
    public abstract partial class BasePhoneInterface
    {
        #region  JAVA报表
        #region 库存不足
        /// <summary>
        /// 库存不足
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="EditionName"></param>
        /// <returns></returns>
        public DataTable QueryGoodsStockInadequacy(string DbName, string EditionName)
        {
            StringBuilder sbsql_str = new StringBuilder();
            // Edition names are tested against the UnicornShell constant and then the CalviTo
            // constant. Any other name, including null, falls to the last branch.
            if (DbComOption.Edition.UnicornShell.Equals(EditionName))
            {
                StringBuilder sb_where = new StringBuilder();
                // The BaseImageDataSetId filter value depends on whether DbComOption.IsTestEnv
                // reports this DbName as a test database.
                if (DbComOption.IsTestEnv(DbName))
                {
                    sb_where.Append(" AND a.BaseImageDataSetId=2210 ");
                }
                else
                {
                    sb_where.Append(" AND a.BaseImageDataSetId=10187 ");
                }
                sbsql_str.Append("SELECT ");
                sbsql_str.Append("g.gdid, ");
                sbsql_str.Append("g.gdnum, ");
                sbsql_str.Append("g.gdname, ");
                sbsql_str.Append("g.gdgg, ");
                sbsql_str.Append("g.cdname, ");
                sbsql_str.Append("a.gsqty, ");
                sbsql_str.Append("p.pflDate, ");
                sbsql_str.Append("p.BaseImageFileId ");
                sbsql_str.Append("FROM ");
                sbsql_str.Append("GoodsStockWB AS a ");
                sbsql_str.Append("LEFT JOIN Goods AS g ON g.gdid = a.gdid ");
                sbsql_str.Append("Join ProdFlow p on p.gsid=a.GdGsid ");
                sbsql_str.Append(" left join gdpilelimit l on l.gdid=g.gdid and l.gsid=a.gsid ");
                sbsql_str.Append("WHERE ");
                // A row counts as short when gsqty minus gsqtydj is below zero. The row must also
                // have no matching gdpilelimit entry, because the left join leaves l.spaceid null
                // only in that case.
                sbsql_str.Append("a.gsqty - a.gsqtydj < 0 ");
                sbsql_str.Append("AND l.spaceid is null ");
                sbsql_str.Append(sb_where.ToString());
            }
            else if (DbComOption.Edition.CalviTo.Equals(EditionName))
            {
                // This branch reads Gt_McNodeLevel joined to Sys_BaseImageFile instead of the
                // stock tables. It applies fixed type filters and orders the result by LevelID.
                sbsql_str.Append("SELECT s.*,g.gdgg,g.gdnum  ");
                sbsql_str.Append(" FROM Gt_McNodeLevel g ");
                sbsql_str.Append(" LEFT JOIN ");
                sbsql_str.Append("[dbo].Sys_BaseImageFile s ");
                sbsql_str.Append(" ON g.McNodeID = s.MenuID ");
                sbsql_str.Append(" WHERE g.McNodeTypeID =400 ");
                sbsql_str.Append(" AND  LevelTypeID=1017  ");
                sbsql_str.Append(" AND s.BaseImageTypeID=410 ");
                sbsql_str.Append(" ORDER BY LevelID ");
            }
            else
            {
                sbsql_str.Append("SELECT ");
                sbsql_str.Append("g.gdid, ");
                sbsql_str.Append("g.gdnum, ");
                sbsql_str.Append("g.gdname, ");
                sbsql_str.Append("g.gdgg, ");
                sbsql_str.Append("g.cdname, ");
                // PaperQty expresses stock in packs: stock plus initial quantity, minus the locked
                // transfer quantity zyQty, each divided by pkStand. For example, gsqty 100,
                // fzStockInitQty 20, zyQty 30 and pkStand 10 give 12 - 3 = 9.
                sbsql_str.Append("( ISNULL(a.gsqty, 0) + ISNULL(a.fzStockInitQty, 0) ) / pkref.pkStand ");
                sbsql_str.Append("- ISNULL(pmu.zyQty,0)/ pkref.pkStand as PaperQty, ");
                sbsql_str.Append("p.pflDate, ");
                sbsql_str.Append("p.BaseImageFileId ");
                sbsql_str.Append("FROM ");
                sbsql_str.Append("GoodsStockWB AS a ");
                sbsql_str.Append("LEFT JOIN Goods AS g ON g.gdid = a.gdid ");
                sbsql_str.Append("Join ProdFlow p on p.gsid=a.GdGsid ");
                sbsql_str.Append(" left join gdpilelimit l on l.gdid=g.gdid and l.gsid=a.gsid ");
                // pkStand is the largest PackCount among a good's pack units. Because this is an
                // inner join, goods with no pack-unit rows drop out of the report.
                sbsql_str.Append("INNER JOIN( SELECT MAX( pkg.PackCount ) AS pkStand, gd.gdid AS pkGdId ");
                sbsql_str.Append("FROM Goods AS gd INNER JOIN GoodsPackUnit AS pkg ON gd.gdid = pkg.GdId GROUP BY gd.gdid ");
                sbsql_str.Append(") AS pkref ON pkref.pkGdId = a.gdid ");
                // For each goods id, zyQty sums the Fl and Fs quantities and subtracts the Bg
                // quantity, over move lines whose header has state code 4. Goods with no such
                // lines get NULL, which the ISNULL and CASE expressions treat as 0.
                sbsql_str.Append("LEFT JOIN( SELECT BillDtlGdId, SUM( ISNULL( ICMvDQlFlQty, 0 ) + ISNULL( ICMvDQlFsQty, 0 ) )- SUM( ISNULL( ICMvDQlBgQty, 0 ) ) AS zyQty ");
                sbsql_str.Append("FROM BillInvMoveD WHERE BillInvMoveMID IN( SELECT BillInvMoveMID FROM BillInvMoveM WHERE BillInvMoveStateCodeID = 4 ) ");
                sbsql_str.Append("GROUP BY BillDtlGdId ");
                sbsql_str.Append(") AS pmu ON pmu.BillDtlGdId = a.gdid ");
                sbsql_str.Append("WHERE ");
                sbsql_str.Append(" l.spaceid is null and e.eQueryCardStyle=1 and ");
                sbsql_str.Append("(a.StockQty - a.StockQtyLockForCk)/(case when isnull(paperqty,0)>0 then paperqty else 1 end)<g.gdminqty ");//如果纸剂量小于等于0或为空则除以1（有时取旧的置为空，有时取直接设置为空）
                sbsql_str.Append("AND a.gsqty - (CASE WHEN pmu.zyQty IS NULL THEN 0 ELSE pmu.zyQty END) < 0 ");  //增加剔除调拨锁定的库存,导致计算出的库存可能小于0
            }
            // All three shapes run through DBHelperMySql.Query, and only the first table of the
            // result is returned.
            return BPubClass.SqlDB.DBHelperMySql.Query(DBConnect.GetConnectionStringByTargetDBName(PubSqlClass.Org_UsersDec, DbName), sbsql_str.ToString()).Tables[0];

        }
        #endregion

        #region

        /// <summary>
        /// 获取业务员默认客户类型
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="LoginID"></param>
        /// <returns></returns>
        public string GetDefETypeID(string DbName, string LoginID)
        {
            // Only the first row's ETypeID is used. No rows gives an empty string rather than
            // null.
            string sql = PubSqlClass.GetFirstCustomerTypeIDByLoginId("Org_Users", LoginID);
            DataTable dt = CommonCls.GetDataTableString(DBConnect.GetConnectionStringByTargetDBName(PubSqlClass.Org_UsersDec, DbName), sql);
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0]["ETypeID"].ToString();
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// 更改单位基础数据的莫一项
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="UnitsType"></param>
        /// <returns></returns>
        public bool PR_Belrator_UpdateUnits(string DbName, string UnitsType)
        {
            bool IsPass = false;
            try
            {
                string sql = PubSqlClass.DataBase.Base_Unit;
                // QuoteIdentifier wraps the name in brackets and doubles any closing bracket, so
                // UnitsType always names a single column.
                string unitsColumn = new SqlCommandBuilder().QuoteIdentifier(UnitsType);
                DataTable dt = CommonCls.GetDataTableString(DBConnect.GetConnectionStringByTargetDBName(PubSqlClass.Org_UsersDec, DbName), sql);
                // All three branches send the same update. It has no WHERE clause, so it sets the
                // named column to 0 on every Base_Unit row.
                if (dt.Rows.Count > 0)
                {
                    if (dt.Columns.Contains("Add1") == false)
                    {
                        IsPass = CommonCls.ExecSqlNoSelectGetBool(DBConnect.GetConnectionStringByTargetDBName(PubSqlClass.Org_UsersDec, DbName), "update " + "Base_Unit" + " set " + unitsColumn + "=0");
                    }
                    else
                    {
                        IsPass = CommonCls.ExecSqlNoSelectGetBool(DBConnect.GetConnectionStringByTargetDBName(PubSqlClass.Org_UsersDec, DbName), "update " + "Base_Unit" + " set " + unitsColumn + "=0");
                    }
                }
                else
                {
                    IsPass = CommonCls.ExecSqlNoSelectGetBool(DBConnect.GetConnectionStringByTargetDBName(PubSqlClass.Org_UsersDec, DbName), "update " + "Base_Unit" + " set " + unitsColumn + "=0");
                }
            }
            catch (Exception)
            {
                throw;
            }
            return IsPass;
        }
        #endregion
        #endregion
        #region  收单
        #region 获取客户影响力图标查询
        /// <summary>
        /// 获取客户影响力图标查询
        /// </summary>
        /// <param name="Model"></param>
        /// <returns></returns>
        public System.Data.DataTable GetBTypeHasDataImageType(Model.JsonClass.GetBTypeHasDataImageType Model)
        {

            // GetBaseImageFileList builds the SQL from the image table name and the request model,
            // and the query runs against the database named in Model.DbName.
            string strJsonData = PubSqlClass.GetBaseImageFileList(PubSqlClass.DataBase.Base_BaseImage, Model);
            return CommonCls.GetDataTableString(DBConnect.GetConnectionStringByTargetDBName(PubSqlClass.Org_UsersDec, Model.DbName), strJsonData);

        }
        #endregion
        /// <summary>
        /// 客户访问数据统计
        /// </summary>
        /// <param name="DbName">数据库名称</param>
        /// <param name="bdate">开始时间</param>
        /// <param name="edate">结束时间</param>
        /// <param name="userid">用户Id</param>
        /// <param name="loginid">登录名</param>
        /// <returns></returns>
        public string CustomerVisitCount(string DbName, string bdate, string edate, string userid, string loginid)
        {
            string appendSql = "";
            appendSql = this.GetAuthOption(DbName, "Org_Users", "UserId", loginid);
            string userwhere = "";
            if (userid.Trim().ToLower() != "undefined")
            {
                userwhere = CommonCls.WhereAppendString(userwhere, "(SalesMan" + " = '" + userid.Replace("'", "''") + "'");
            }
            //时间限制
            if (bdate != "" || edate != "")
            {
                string[] parms = { appendSql, userwhere, "CustomerCheckAudit", "BeginTime", bdate, "EndTime", edate };
                userwhere = CommonCls.GetTableWhere(parms);
            }
            //可以查看八大金刚数据
            string dba8jg = PubSqlClass.CustomerRouteorDBA8JG;
            // The app-setting check for this database and login chooses between the DBA8JG string
            // from GetDBA8JGBYUser and the plain grade from GetOrgUserGrade.
            if ((new PublicClassInfo()).GetAppSettingsValue(DbName, loginid))
            {
                dba8jg = CommonCls.GetDBA8JGBYUser("DBA8JG", PubSqlClass.GetOrgUserGrade(loginid));
            }
            else
            {
                dba8jg = PubSqlClass.GetOrgUserGrade(loginid);
            }
            // GetSqlCountStr receives these five parts in this order: comment table, audit table,
            // goods id column, grade filter and result alias. The first cell of the first row is
            // returned as text, or CommonData.ZeroInt when there are no rows.
            string[] parms1 = { PubSqlClass.BillComment_CustomerCheck, "CustomerCheckAudit", "CustomerCheckAuditGdId", dba8jg, "decvisit_customer_num" };
            string sql = CommonCls.GetSqlCountStr(parms1);
            DataTable dt = CommonCls.GetDataTableString(DBConnect.GetConnectionStringByTargetDBName(PubSqlClass.Org_UsersDec, DbName), sql);
            if (dt.Rows.Count > 0)
            {
                return CommonCls.GetValueByObject(dt.Rows[0][0]);
            }
            else return CommonData.ZeroInt.ToString();
        }

        /// <summary>
        /// 获取用户签到列表
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public DataTable GetUserSignLodeList(Model.JsonClass.GetUserSignLodeList model)
        {
            // The WHERE head and the select text come from StringResources by numeric id. The user
            // id and the sign date are each added only when non-empty, with quotes doubled, and
            // each sits between two resource pieces.
            string sqlWhere = StringResources.GetString(1393674);
            if (!string.IsNullOrEmpty(model.UserId))
            {
                sqlWhere = sqlWhere + StringResources.GetString(5643576) + model.UserId.Replace("'", "''") + StringResources.GetString(18361);
            }
            if (!string.IsNullOrEmpty(model.SignDate))
            {
                sqlWhere = sqlWhere + StringResources.GetString(5643613) + model.SignDate.Replace("'", "''") + StringResources.GetString(5641350);
            }
            string sql = StringResources.GetString(5643743) + sqlWhere;
            // An empty SqlParameter list is passed because all values are already inline in the
            // SQL text.
            return CommonCls.GetDataTableString(DBConnect.GetConnectionStringByTargetDBName(PubSqlClass.Org_UsersDec, model.DbName), sql, new List<SqlParameter>());
        }
        #endregion
    }
}
