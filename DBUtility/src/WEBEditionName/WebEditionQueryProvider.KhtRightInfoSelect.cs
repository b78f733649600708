/*
 * Builds SQL text for three operations and runs it on a database context taken from
 * DbContextFactory.Current: writing one tag value, paging a filtered customer or supplier list,
 * and reading site types. Each method gets the context by database name and hands it back through
 * ReturnConn in a finally block, so it is returned even when a query throws. Request fields are
 * spliced into the SQL, but the group id list, sort column and sort direction first pass through
 * the three private checkers at the end. Search text is sent as a parameter instead. Paging turns
 * a 1-based page index and a page size into a ROW_NUMBER range.
 */
using Dapper;
using System;
using System.Data;
using System.Text.RegularExpressions;

namespace DBUtility.WEBEditionName
{
    partial class WebEditionQueryProvider : BaseWEBEditionName
    {

        /// <summary>
        /// 保存标签设置
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override int SaveTagSetting(Model.Web_Query.SaveTagSettingModel data)
        {
            // Result codes: 0 after the batch ran, -1 when OpType is not 2, and -2 when every
            // target id is zero, so there is no statement to run.
            int Total = 0;

            // The conversion runs before the OpType check, so a value that Convert.ToDecimal
            // rejects throws even for a call that would otherwise return -1.
            object by = Convert.ToDecimal(data.SRTagVal);

            // Only OpType 2 writes anything; every other value returns -1 without opening a
            // context.
            if (data.OpType == 2)
            {
                string Sql = "";
                // Each nonzero id appends one statement. Several can be set at once, and their
                // newline-separated statements go to the server as one batch in a single Execute
                // call.
                if (data.SupplierId != 0)
                {
                    // SupplierId is matched against the UseType column, which removes that tag's
                    // row for the site.
                    Sql += Environment.NewLine + "DELETE FROM ST_UnitTag WHERE SiteId=" + data.SiteId + " AND UseType=" + data.SupplierId + " AND TagId=" + data.SRTagId + "";
                }
                if (data.DrawingId != 0)
                {
                    // The column name is derived from SRTagId in steps of two starting at 20: tag
                    // 1 writes FDEVAL20, tag 2 writes FDEVAL22, and tag 3 writes FDEVAL24.
                    Sql += Environment.NewLine + "UPDATE tbkhccb SET FDEVAL" + ((data.SRTagId - 1) * 2 + 20) + "=" + data.SRTagVal + " WHERE CSNO=" + data.SiteId + " AND FDRAWING_ID=" + data.DrawingId + "";
                }
                if (data.ProjectID != 0)
                {
                    // Same spacing as above but offset by 120, so tag 1 writes FDEVAL120 and tag 2
                    // writes FDEVAL122. ProjectID is compared against the FDRAWING_ID column.
                    Sql += Environment.NewLine + " UPDATE tbkhccb SET FDEVAL" + ((data.SRTagId - 1) * 2 + 120) + "=" + data.SRTagVal + " WHERE CSNO=" + data.SiteId + " AND FDRAWING_ID=" + data.ProjectID + "";
                }


                if (string.IsNullOrEmpty(Sql))
                {
                    Total = -2;
                }
                else
                {
                    DbContext context = DbContextFactory.Current.GetContext(data.DBName);
                    try
                    {
                        // Total becomes 0 once the batch finishes without throwing. An exception
                        // propagates to the caller after the finally block has returned the
                        // context.
                        int is_ok = context.Connection.Execute(Sql, by);
                        Total = 0;

                    }
                    finally
                    {
                        if (context != null)
                        {
                            DbContextFactory.Current.ReturnConn(context);
                        }
                    }
                }
            }
            else
            {
                Total = -1;
            }

            return Total;
        }

        /// <summary>
        /// 获取客户组合权限信息查询
        /// </summary>
        /// <returns></returns>
        public override DataTable GetKHTRightInfoSelectList(Model.Web_Query.GetKHTRightInfoSelectListModel data, ref int Total, string DBName)
        {
            // The context is taken before the try, so the finally block below returns it on every
            // exit path, including both early returns.
            DbContext dc = DbContextFactory.Current.GetContext(DBName);
            // A well-formed id list is passed through unchanged. A malformed one becomes "-1", and
            // null or empty stays as it is.
            string UserGroupID = SafeIdList(data.UserGroupID);
            // A rejected sort column becomes (SELECT NULL), and a rejected direction becomes an
            // empty string, so the ORDER BY clause is always present.
            string OrderName = SafeOrderName(data.OrderName);
            string OrderType = SafeOrderType(data.OrderType);

            try
            {
                // SeType 0 pages customers or suppliers. Any other value lists unit tags through a
                // temporary table.
                if (data.SeType == 0)
                {
                    // InSql holds filters on the tb alias and is placed inside label subqueries
                    // and the supplier queries. OutSql is appended only to the non-supplier
                    // queries.
                    string InSql = "", OutSql = "";

                    // The probe is skipped for an empty list. Its result picks how group ids are
                    // resolved below: as rights ids in PT_UnitRight, or else as role ids.
                    int IsType = string.IsNullOrEmpty(UserGroupID) ? 0 : dc.Connection.ExecuteSingle<int>("SELECT 1 FROM PT_Rihgts WHERE  ID IN (" + UserGroupID + ")", commandType: System.Data.CommandType.Text);
                    // SqType 1 filters directly on SiteId as the unit type, and the group ids are
                    // not applied.
                    if (data.SqType == 1)
                    {
                        InSql += Environment.NewLine + "AND tb.UnitType =" + data.SiteId;
                        OutSql += Environment.NewLine + "AND a.FUnitType =" + data.SiteId;
                    }
                    else if (data.UserGroupID != "")
                    {
                        if (IsType > 0)
                        {
                            // FRIGHTID is matched with IN, so this branch accepts a single group
                            // id or a list.
                            InSql += "AND tb.UnitType IN (SELECT DISTINCT FUNITTYPE FROM PT_UnitRight WHERE FRIGHTID IN (" + UserGroupID + "))" + System.Environment.NewLine;
                            OutSql += "AND a.FUnitType IN (SELECT DISTINCT FUNITTYPE FROM PT_UnitRight WHERE FRIGHTID IN (" + UserGroupID + "))" + System.Environment.NewLine;
                        }
                        else
                        {
                            // Group ids are treated as role ids here: role to authorized units in
                            // PT_Authorize, then those units to their unit types in tbXTMB.
                            InSql += "AND tb.UnitType IN (SELECT DISTINCT FUnitType FROM tbXTMB WHERE FSUNIT IN (SELECT pta.FUnitId FROM PT_Authorize pta WHERE pta.FRoleId IN (" + UserGroupID + ")))" + System.Environment.NewLine;
                            OutSql += "AND a.FUnitType IN (SELECT DISTINCT FUnitType FROM tbXTMB WHERE FSUNIT IN (SELECT pta.FUnitId FROM PT_Authorize pta WHERE pta.FRoleId IN (" + UserGroupID + ")))" + System.Environment.NewLine;
                        }
                    }
                    // When base.IsTempTable accepts the A label, its units come from ST_UnitLabel
                    // with the InSql filters applied inside the subquery. Otherwise a nonzero id
                    // is looked up in tbxtmb_cn.
                    if (base.IsTempTable(data.ALabelId))
                    {
                        OutSql += Environment.NewLine + $"AND a.FAppellation IN (SELECT tsu.UnitId FROM ST_UnitLabel tsu WHERE tsu.LabelId = {data.ALabelId} {InSql})";
                    }
                    else if (data.ALabelId != 0)
                    {
                        OutSql += Environment.NewLine + "AND a.FAppellation IN (SELECT tsu.FID FROM tbxtmb_cn tsu WHERE tsu.LABELID = " + data.ALabelId + ") ";
                    }

                    // The B label follows the same choice as the A label but restricts a.FID
                    // instead of a.FAppellation.
                    if (base.IsTempTable(data.BLabelId) && data.BLabelId != 0)
                    {
                        OutSql += Environment.NewLine + $"AND a.FID IN (SELECT tsu.UnitId FROM ST_UnitLabel tsu WHERE tsu.LabelId = {data.BLabelId} {InSql})";
                    }
                    else if (data.BLabelId != 0)
                    {
                        OutSql += Environment.NewLine + "AND a.FID IN (SELECT tsu.FID FROM tbxtmb_cn tsu WHERE tsu.LABELID = " + data.BLabelId + ") ";
                    }

                    // Whatever the label ids are, OutSql also requires a.FID to appear in
                    // ST_UnitLabel under the InSql filters.
                    if (data.ALabelId == 0 && data.BLabelId == 0)
                    {
                        OutSql += Environment.NewLine + $"AND a.FID IN (SELECT tsu.UnitId FROM ST_UnitLabel tsu WHERE 1=1 {InSql})";
                    }
                    else
                    {
                        OutSql += Environment.NewLine + $"AND a.FID IN (SELECT tsu.UnitId FROM ST_UnitLabel tsu WHERE 1=1 {InSql})";
                    }
                    // The report period limits TBYEAR by billing state. Period 2 needs FSTATE >=
                    // 9, period 3 needs FSTATE >= 50, and period 4 keeps only the latest year with
                    // FSTATE >= 100. Other values add no year filter.
                    if (data.ReportPeriod == 2)
                    {
                        OutSql += Environment.NewLine + "AND TBYEAR IN(SELECT DISTINCT tbilled.FOPERAYEAR FROM tbilled WHERE tbilled.FSTATE>=9)";
                    }
                    else if (data.ReportPeriod == 3)
                    {
                        OutSql += Environment.NewLine + "AND TBYEAR IN(SELECT DISTINCT tbilled.FOPERAYEAR FROM tbilled WHERE tbilled.FSTATE>=50) ";
                    }
                    else if (data.ReportPeriod == 4)
                    {
                        OutSql += Environment.NewLine + "AND TBYEAR IN(SELECT MAX(tbilled.FOPERAYEAR) FROM tbilled WHERE tbilled.FSTATE>=100)";
                    }

                    string CountSql = "";
                    // HelperDataSetQuery mode unions the real suppliers of UseType SiteId with the distinct
                    // tbpdu names not already in tbkh_c0. Those extra rows all carry SiteId as
                    // CsId and an empty code.
                    if (data.IsSupplier)
                    {
                        // The count repeats the inner select of the supplier page query, so Total
                        // counts the same set of rows that gets paged.
                        CountSql = $@"SELECT COUNT(1) AS Total
                                        FROM(
                                        SELECT CA.CANO AS CsId, CA.CACHAR AS CsCode, CASE WHEN tb.FID IS NULL THEN CA.CAC001 ELSE tb.FKhmc END AS CsName  
                                        FROM tbkh_c0 CA
                                            LEFT JOIN tbXTMB tb ON CA.CANO = tb.FID WHERE 1=1 {InSql} AND tb.UseType={data.SiteId}
                                        UNION ALL
                                        SELECT *
                                        FROM(
                                        SELECT DISTINCT {data.SiteId} AS CsId, '' AS CsCode, Chvar AS CsName 
                                        FROM tbpdu) a
                                        WHERE a.CsName IS NOT NULL AND a.CsName <> '' AND a.CsName NOT IN(SELECT DISTINCT CAC001 FROM tbkh_c0)) a
                                        WHERE a.CsName LIKE @SiteName";
                    }
                    else
                    {
                        // Rows whose cac002 is '*NAME' are excluded, and the search text may match
                        // either the name or the code.
                        CountSql = $@"SELECT COUNT(1) 
                                  FROM tbkh_c0 CA
                                      LEFT JOIN tbxtmb tb ON CA.CANO = tb.FID
                                  WHERE ISNULL(CA.cac002, '') <> '*NAME' 
                                        AND(CA.CAC001 LIKE @SiteName OR CA.CACHAR LIKE @SiteName)  {OutSql}";
                    }

                    string CurPageSql = "";

                    if (data.IsSupplier)
                    {
                        // Row numbers are assigned after the union and the name filter, so paging
                        // runs across both the real suppliers and the added tbpdu names.
                        CurPageSql = $@"SELECT * FROM (
                            SELECT ROW_NUMBER() OVER (ORDER BY {OrderName} {OrderType}) AS RowNumber, * FROM ( 
                                SELECT CA.CANO AS CsId, CA.CACHAR AS CsCode, CASE WHEN tb.FID IS NULL THEN CA.CAC001 ELSE tb.FKhmc END AS CsName  
                                FROM tbkh_c0 CA 
                                    LEFT JOIN tbXTMB tb ON CA.CANO = tb.FID WHERE 1=1 {InSql} AND tb.UseType={data.SiteId}
                                UNION ALL
                                SELECT * FROM  (
                                SELECT DISTINCT {data.SiteId} AS CsId, '' AS CsCode, Chvar AS CsName 
                                FROM tbpdu) a WHERE a.CsName IS NOT NULL AND a.CsName<>'' AND a.CsName NOT IN (SELECT DISTINCT CAC001 FROM tbkh_c0)
                              ) a Where a.CsName LIKE @SiteName
                            ) a WHERE a.RowNumber BETWEEN @StartIndex AND @EndIndex";
                    }
                    else
                    {
                        CurPageSql = $@"SELECT * FROM (
                            SELECT ROW_NUMBER() OVER(ORDER BY {OrderName} {OrderType}) AS RowNumber, * FROM (
                                SELECT CA.CANO AS CsId, CA.CACHAR AS CsCode, CA.CAC001 AS CsName  
                                FROM tbkh_c0 CA 
                                    LEFT JOIN tbxtmb tb ON CA.CANO = tb.FID 
                                WHERE ISNULL(CA.CAC002,'')<>'*NAME' AND (CA.CAC001 LIKE @SiteName OR CA.CACHAR LIKE @SiteName) {OutSql}
                            ) a
                        ) a WHERE a.RowNumber BETWEEN @StartIndex AND @EndIndex";
                    }
                    // The search text is wrapped in % so LIKE matches a substring. An empty
                    // SiteName gives '%%', which matches every non-null name.
                    string by1 = $"%{data.SiteName}%";

                    // Total is returned through ref and counts every matching row, not only the
                    // current page.
                    Total = dc.Connection.ExecuteSingle<int>(CountSql, new
                    {
                        SiteName = by1
                    }, null, null, commandType: CommandType.Text);
                    if (data.SiteName != "")
                    {
                        // With a search text, rows with an empty CsName are dropped from the
                        // returned page.
                        return dc.Connection.ExecuteReader($"SELECT * FROM ({ CurPageSql }) a WHERE a.CsName <>''", new
                        {
                            SiteName = by1,
                            StartIndex = (data.PageIndex - 1) * data.PageSize + 1,
                            EndIndex = data.PageIndex * data.PageSize
                        }, null, null, commandType: CommandType.Text);
                    }
                    else
                    {
                        return dc.Connection.ExecuteReader($"SELECT * FROM ({ CurPageSql }) a", new
                        {
                            SiteName = by1,
                            StartIndex = (data.PageIndex - 1) * data.PageSize + 1,
                            EndIndex = data.PageIndex * data.PageSize
                        }, null, null, commandType: CommandType.Text);
                    }

                }
                else
                {
                    string sql = "";
                    if (data.UserGroupID != "")
                    {
                        // In this branch the group ids filter tag rows by tsu.UnitID, not by unit
                        // type.
                        sql += Environment.NewLine + "AND tsu.UnitID IN (" + UserGroupID + ")";
                    }
                    string sql1 = $@"SELECT COUNT(1)
                                 FROM tbxtmb_cn a
                                    LEFT JOIN vwcna_user b ON a.FSUNIT = b.CACSNO
                                    LEFT JOIN tbcod_nm c ON c.FUnitId = b.CACHAR AND c.FDeptId = NULL
                                    LEFT JOIN tbpdu_c0 u ON u.FID = c.FCustomerId
                                 WHERE ISNULL(a.FDELSIGN, '') = '' AND (u.CAC001 LIKE @customerName OR c.FCodeKind LIKE @customerName) AND a.FSUNIT = {data.SiteId}
                                      {sql}";

                    // Only tag rows stored with UseType and DrawingId both -1 are listed for the
                    // site.
                    string CurPageSql = $@"SELECT * 
                                           FROM (
                                                SELECT ROW_NUMBER() OVER(ORDER BY {OrderName} {OrderType}) AS RowNumber, * 
                                                FROM (
                                                    SELECT tsu.UnitType, tb.UnitTypeName AS UnitTypeName, tsu.UnitInfo, tg.TagId, tg.TagName, tsu.TagVal
                                                    FROM ST_UnitTag tsu
                                                        LEFT JOIN ST_SiteTag tg ON tg.TagId = tsu.TagId
                                                        LEFT JOIN ST_UnitType tb ON tsu.UnitType = tb.UnitTypeId
                                                    WHERE tsu.SiteId = {data.SiteId} AND tsu.UseType = -1 AND tsu.DrawingId = -1 {sql}
                                                ) a
                                           )";
                    // The count SQL, page SQL and row range are passed to
                    // base.CreateTemporaryTableBySql, which sets Total through its out parameter.
                    base.CreateTemporaryTableBySql(CountSql: sql1, CurPageSql: CurPageSql, StartIndex: (data.PageIndex - 1) * data.PageSize + 1, EndIndex: data.PageIndex * data.PageSize, DBName: DBName, OutTotal: out Total);

                    // The page rows are read from base.TemporaryTableName and narrowed by a LIKE
                    // match on CustomerDesignated.
                    return dc.Connection.ExecuteReader($"SELECT * FROM { base.TemporaryTableName } a  WHERE a.CustomerDesignated LIKE @customerName", new
                    {
                        UnitLabelId = data.ALabelId,
                        UnitLabelId2 = data.BLabelId,
                        CustomerName = $"%{data.SiteName}%"

                    }, null, null, commandType: CommandType.Text);
                }
            }
            finally
            {
                if (dc != null)
                {
                    DbContextFactory.Current.ReturnConn(dc);
                }
            }
        }

        /// <summary>
        /// 获取大类详情集合
        /// </summary>
        /// <returns></returns>
        public override DataTable GetKtypeList(string StypeID, string DBName)
        {
            DbContext dc = DbContextFactory.Current.GetContext(DBName);
            try
            {
                // Returns every row of ST_SiteType; StypeID plays no part in the query.
                string selSql = string.Format("SELECT * FROM ST_SiteType");
                return dc.Connection.ExecuteReader(selSql, null, null, null, commandType: System.Data.CommandType.Text);
            }
            finally
            {
                if (dc != null)
                {
                    DbContextFactory.Current.ReturnConn(dc);
                }
            }
        }

        /// <summary>
        /// 校验逗号分隔的编号列表
        /// </summary>
        private static string SafeIdList(string ids)
        {
            // Null or empty input is returned as is, so callers test for emptiness before building
            // an IN clause.
            if (string.IsNullOrEmpty(ids))
            {
                return ids;
            }
            // Accepts integers with an optional minus sign, separated by commas with optional
            // spaces. For example, " 3, -1,12 " passes unchanged, while "3;4" or "3,,4" become
            // "-1".
            return Regex.IsMatch(ids, @"^\s*-?\d+(\s*,\s*-?\d+)*\s*$") ? ids : "-1";
        }

        /// <summary>
        /// 校验排序字段
        /// </summary>
        private static string SafeOrderName(string orderName)
        {
            // A valid name starts with a letter or underscore, then continues with letters,
            // digits, underscores or dots. "CA.CANO" passes, but "CsName DESC" fails on its space
            // and falls back to (SELECT NULL).
            if (!string.IsNullOrEmpty(orderName) && Regex.IsMatch(orderName, @"^[A-Za-z_][A-Za-z0-9_\.]*$"))
            {
                return orderName;
            }
            return "(SELECT NULL)";
        }

        /// <summary>
        /// 校验排序方式
        /// </summary>
        private static string SafeOrderType(string orderType)
        {
            // The comparison ignores case, so "desc" returns "DESC". Anything else, including
            // null, returns an empty string, which leaves the database's default ascending order.
            if (string.Equals(orderType, "DESC", StringComparison.OrdinalIgnoreCase))
            {
                return "DESC";
            }
            if (string.Equals(orderType, "ASC", StringComparison.OrdinalIgnoreCase))
            {
                return "ASC";
            }
            return "";
        }
    }
}
