/*
 * Builds SQL text for workshop schedule reports, customer sales totals and a paged list of
 * business units, passing each caller value through EscapeSql and placing it inside a quoted
 * literal. The queries that return a DataTable run through DbHelperSQL.Query, with connection info
 * from HGLoadConfig.GetSingleConfigPartInfo for the named database. Two methods instead hand the
 * SQL to BaseBll.WriteToLog and return its result as a string. GetBtypeSelect runs a count query
 * and a page query over the same filter and stores the total in its ref parameter.
 */
using Model;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace DBUtility.WEBEditionName
{
    internal partial class WebEditionQueryProvider : BaseWEBEditionName
    {
        /// <summary>
        /// 获取车间产品的需要执行的产品中选择出某个时间的排单日期产品
        /// </summary>
        public override DataTable GetLinesPtypeBySome(String DbName, string line, string loginUser, string submitDate)
        {
            #region 语句控制

            StringBuilder strSql = new StringBuilder();
            // There are two query shapes. With a line, products are reached through the process
            // route tables, so the barcode comes back and rows are limited to that line's main
            // type. Without one, products join directly on the plan's ptypeID and there is no
            // barcode column.
            if (!String.IsNullOrEmpty(line))
            {
                strSql.Append("SELECT  a.* ");
                strSql.Append(" , pr.barcode ");
                strSql.Append(" , p.PlanQty");
                strSql.Append(" ,p.que_qty ");
                strSql.Append(" , p.date");
                strSql.Append(" ,p.batch ");
                strSql.Append("  FROM    [Salesplan] p");
                strSql.Append(" INNER JOIN [Relationship] re ON p.Id = re.salesOrDetaID  ");
                strSql.Append(" INNER JOIN ( SELECT  prin.ptypeid,pr.barcode,prin.P_PlanId FROM [dbo].[HG_ProcessRouteUserPtypeIn] prin INNER JOIN ProcessRoute pr on pr.Id=prin.ProcessRouteId ) AS pr ON pr.P_PlanId = p.Id");
                strSql.Append(" INNER JOIN [Ptype] a ON pr.ptypeid = a.id");
                // The relationship filters use fixed numeric codes and are the same in both
                // shapes.
                strSql.Append(" WHERE   re.RelationShipType = 509 AND re.isconfig = 1 AND re.orDetaType = 507 ");
                strSql.Append(" AND re.mainTypeID =  '" + EscapeSql(line) + "'");
                strSql.Append(" AND p.submitDate = '" + EscapeSql(submitDate) + "' ");
                strSql.Append(" AND p.passMan = '" + EscapeSql(loginUser) + "' ");
                // Rows whose isPass is -1 or NULL are left out, since a comparison with NULL is
                // not true.
                strSql.Append(" AND p.isPass  != -1");
            }
            else
            {
                strSql.Append("SELECT  a.* ");
                strSql.Append(" , p.PlanQty");
                strSql.Append(" ,p.que_qty ");
                strSql.Append(" , p.date");
                strSql.Append(" ,p.batch ");
                strSql.Append("  FROM    [Salesplan] p");
                strSql.Append(" INNER JOIN [Relationship] re ON p.Id = re.salesOrDetaID  ");
                strSql.Append(" INNER JOIN [Ptype] a ON p.ptypeID = a.id");
                strSql.Append(" WHERE   re.RelationShipType = 509 AND re.isconfig = 1 AND re.orDetaType = 507 ");
                strSql.Append("  ");
                strSql.Append(" AND p.submitDate = '" + EscapeSql(submitDate) + "' ");
                strSql.Append(" AND p.passMan = '" + EscapeSql(loginUser) + "' ");
                strSql.Append(" AND p.isPass != -1");
            }

            #endregion 语句控制

            // Only the first result table is returned.
            DataTable dt = DbHelperSQL.Query(HGLoadConfig.GetSingleConfigPartInfo(DbName), strSql.ToString()).Tables[0];

            return dt;
        }

        /// <summary>
        /// 查找不同车间对应的完成度
        /// </summary>
        public override string GetCompleteDegree(string DBName, string loginUser, string line, string submitDate)
        {
            // Any exception while building or running the query comes back as the text
            // BaseBll.ShowMsg produces, instead of propagating to the caller.
            try
            {
                #region 语句控制

                string strSql = "Select  ";
                strSql += "p.ptypeId ";
                strSql += ",pa.outPutPtype";
                strSql += ",p.PlanQty";
                strSql += ",p.batch";
                strSql += ",pa.IsCulPerStep ";
                strSql += ",pa.RunId ";
                strSql += ",pa.RunName ";
                strSql += ",pa.IsCsOtherIn ";
                strSql += ",p.date";
                // A null completePlanQty comes back as '0'.
                strSql += ",ISNULL(p.completePlanQty,('0')) as completePlanQty";
                strSql += "  from [Salesplan] p ";
                strSql += " inner join [HG_ProcessRouteUserPtypeIn] pa ";
                strSql += " on p.id = pa.P_PlanId ";
                strSql += "  where pa.ProductionMainTypeId = '" + EscapeSql(line) + "'";
                strSql += " and p.passMan = '" + EscapeSql(loginUser) + "'";
                strSql += " and p.submitDate = '" + EscapeSql(submitDate) + "'";
                // Only plans with isPass equal to 1 count here, which is stricter than the != -1
                // filter used by the product and total queries.
                strSql += " and p.isPass = 1";
                strSql += " and pa.ProductionMainTypeId = '" + EscapeSql(line) + "'";
                #endregion 语句控制

                return BaseBll.WriteToLog(HGLoadConfig.GetSingleConfigPartInfo(DBName), strSql).ToString();
            }
            catch (Exception ex)
            {
                return BaseBll.ShowMsg(ex);
            }
        }

        /// <summary>
        /// 传递日期的计算总数，包涵批号
        /// </summary>
        public override DataTable GetTodayBillTotalWithMapSubmit(string btypeid, string DBName, string submitDate)
        {
            #region 语句控制

            // Placeholder {0} takes btypeid and {1} takes submitDate, so the order of the
            // arguments differs from the order they appear in the text. Plan quantities are summed
            // per batch, giving one row for each distinct batch among the read, non-rejected plans
            // for that customer and date.
            var sql = string.Format(@"select sum(PlanQty) as PlanQty , batch as batchId from SalesPlan where  submitDate = '{1}' and isRead = 1 and isPass != -1 and customerid = '{0}' GROUP BY batch", EscapeSql(btypeid), EscapeSql(submitDate));

            #endregion 语句控制

            return DbHelperSQL.Query(HGLoadConfig.GetSingleConfigPartInfo(DBName), sql).Tables[0];
        }

        /// <summary>
        /// 查找客户表一段时间的产品销量
        /// </summary>
        public override string GetHttpPtypeSaleNum(string btypeid, string staDate, string endDate, string DBName)
        {
            #region 语句控制

            // Both date bounds are inclusive. The result has one total per submitDate and client,
            // with the date returned under the alias Fnumber.
            var sql = string.Format(
            @"Select sum(PlanQty) as PlanQty , 
                    C_ClientId as customerIDSup , 
                    submitDate as Fnumber  
                    from  SalesPlan 
                    where C_ClientId = '{0}' 
                    and submitDate >= '{1}' 
                    and submitDate <= '{2}' 
                    and isPass = '1'
                    group by submitDate , C_ClientId ", EscapeSql(btypeid), EscapeSql(staDate), EscapeSql(endDate));

            #endregion 语句控制

            return BaseBll.WriteToLog(HGLoadConfig.GetSingleConfigPartInfo(DBName), sql).ToString();
        }

        /// <summary>
        /// 分页查找往来单位
        /// </summary>
        public override DataTable GetBtypeSelect(string fullNameOrUserCode, string parid, ref int count, int page, int pageSize, string DBName)
        {
            var sqlSearch = "";
            var sqlCount = "";
            var sqlBtype = "";

            // Without parid, the list covers all enabled units of kind 3 or 4, optionally narrowed
            // by a like search on FullName or UserCode. With parid, it covers only rows whose
            // parentid is that value, and the search text is ignored.
            if (String.IsNullOrEmpty(parid))
            {
                if (String.IsNullOrEmpty(fullNameOrUserCode))
                {
                    // The always-true clause keeps a where in place so the fixed and-conditions
                    // can follow it.
                    sqlSearch += "  where  1 = 1 ";
                }
                else
                {
                    // The search text is wrapped in % and matched anywhere in the name or the
                    // code. Any % or _ in the user's text still acts as a LIKE wildcard.
                    sqlSearch += "  where  (BUSINESSUNIT.FullName like '%" + EscapeSql(fullNameOrUserCode) + "%'";
                    sqlSearch += " or BUSINESSUNIT.UserCode like '%" + EscapeSql(fullNameOrUserCode) + "%'";
                    sqlSearch += " )";
                }
                sqlCount = $@"SELECT COUNT(*) AS 'COUNT' FROM [dbo].[BUSINESSUNIT]  {sqlSearch} and BUSINESSUNIT.Kind in (3,4) and BUSINESSUNIT.ISenable = 1 ";
                // Rows are numbered by usercode, and a page keeps numbers above (page-1)*pageSize
                // up to that value plus pageSize. For example, page 3 with pageSize 10 gives rows
                // 21 to 30, and page 1 starts at row 1.
                sqlBtype = $@"SELECT  DBID, UserCode, FullName, Shortname, CAST(Kind AS INT) AS kind, ParentListIDFromTop  FROM (SELECT DBID, ISENABLE, UserCode, FullName, Shortname, Kind,  ROW_NUMBER() OVER ( ORDER BY BUSINESSUNIT.usercode ) AS RowNumber, ParentListIDFromTop ,CO_Model FROM    [dbo].[BUSINESSUNIT]  {sqlSearch} and BUSINESSUNIT.Kind in (3,4) and BUSINESSUNIT.ISenable = 1 ) AS a WHERE   RowNumber > { (page-1)* pageSize}    AND RowNumber <= {((page - 1) * pageSize) + pageSize} ";
            }
            else
            {
                #region 子层级

                // The count and page queries share the same parent, kind and enable filters, so
                // count matches the rows the pages walk through.
                sqlCount = $@"SELECT COUNT(*) AS 'COUNT' FROM [dbo].[BUSINESSUNIT] WHERE parentid ='{EscapeSql(parid)}' and BUSINESSUNIT.Kind in (3,4) and BUSINESSUNIT.ISenable = 1 ";
                sqlBtype = $@"SELECT DBID, UserCode, FullName, Shortname, CAST(Kind AS INT) AS kind, ParentListIDFromTop  FROM (SELECT DBID, ISENABLE, UserCode, FullName, Shortname, Kind,  ROW_NUMBER() OVER ( ORDER BY BUSINESSUNIT.usercode ) AS RowNumber, ParentListIDFromTop ,CO_Model FROM    [dbo].[BUSINESSUNIT]  WHERE parentid ='{EscapeSql(parid)}' and BUSINESSUNIT.Kind in (3,4) and BUSINESSUNIT.ISenable = 1 ) AS a WHERE   RowNumber > {(page - 1) * pageSize}    AND RowNumber <= {((page - 1) * pageSize) + pageSize} ";

                #endregion

            }
            // count reads the COUNT column of the count query's first row.
            count = Convert.ToInt32(DbHelperSQL.Query(HGLoadConfig.GetSingleConfigPartInfo(DBName), sqlCount).Tables[0].Rows[0]["COUNT"]);
            return DbHelperSQL.Query(HGLoadConfig.GetSingleConfigPartInfo(DBName), sqlBtype).Tables[0];
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Doubling each single quote makes it a literal quote inside a quoted SQL string, so
            // a'b becomes a''b. Null stays null, and a null concatenates as an empty string.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
