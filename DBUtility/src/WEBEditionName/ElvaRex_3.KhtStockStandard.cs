/*
 * Runs SQL Server queries for the stock-standard screens and returns DataTables, a bool, or a
 * total row count through a ref parameter. Each method opens its own Dapper context for DBName
 * through DapperContext.GetDbDynamic and disposes it when it returns. The employee lists are
 * limited to the current UserBase.UserCode through its work groups. The two paged methods run a
 * COUNT query first to fill Total, then run the same filtered query again to return one page.
 * SaveStockSituationDataPtype picks a SQL prefix by SearchFlag and appends the caller's source
 * order codes to it.
 */
using static Model.Web_Query;
using System;
using System.Data;

namespace DBUtility.WEBEditionName
{
    internal partial class ElvaRex_3 : BaseWEBEditionName
    {
        /// <summary>
        /// Returns Code and Name of employees with Status 0 in any work group the current user
        /// belongs to, plus any Status 9 row matching the user's EmpCode; UNION removes duplicate
        /// pairs and the result is sorted by Code.
        /// </summary>
        public override DataTable GetEtypeList(string DBName)
        {
            // The using block disposes the context when the query returns, and also when it
            // throws.
            using (DbContext dbContext = new DBUtility.DapperContext(DataBaseTypeEnum.SqlServer).GetDbDynamic(DBName))
            {
                string sql = "select Code,Name from t_Emp where Status = 0 and Code in (\r\n                                select EmpCode from t_EmpGroup where WGroupCode in (\r\n                                select WGroupCode from t_WGroupUser where  EmpCode = @UserCode))  \r\n                                union select Code,Name from t_Emp where Status = 9 and EmpCode = @UserCode \r\n                                order by Code ";
                // Dapper binds the anonymous property UserCode to both @UserCode placeholders in
                // the SQL.
                object       parm           = new { UserBase.UserCode };
                int?         commandTimeout = null;
                return DapperExtensions.ExecuteReader(dbContext, sql, parm, null, commandTimeout, CommandType.Text);
            }
        }

        /// <summary>
        /// Same employee query as GetEtypeList, with an extra first-union row of empty code and
        /// name '全部' so callers can offer an "all creators" choice; ordering by Code normally
        /// places it at the top.
        /// </summary>
        public override DataTable GetBillCreatorList(string DBName)
        {
            using (DbContext dbContext = new DBUtility.DapperContext(DataBaseTypeEnum.SqlServer).GetDbDynamic(DBName))
            {
                string sql = "select '' as code, '全部' as name union select Code,Name from t_Emp where Status = 0 and Code in (\r\n                                select EmpCode from t_EmpGroup where WGroupCode in (\r\n                                select WGroupCode from t_WGroupUser where  EmpCode = @UserCode))  \r\n                                union select Code,Name from t_Emp where Status = 9 and EmpCode = @UserCode \r\n                                order by Code ";
                object       parm           = new { UserBase.UserCode };
                int?         commandTimeout = null;
                return DapperExtensions.ExecuteReader(dbContext, sql, parm, null, commandTimeout, CommandType.Text);
            }
        }

        /// <summary>
        /// Returns each distinct parent code and name pair from v_btype, using GROUP BY; a null
        /// parentCode fails both tests and drops out, while an empty one passes the first test and
        /// is kept.
        /// </summary>
        public override DataTable GetBtypeListPar(string DBName)
        {
            using (DbContext dbContext = new DBUtility.DapperContext(DataBaseTypeEnum.SqlServer).GetDbDynamic(DBName))
            {
                string sql = "select ParentCode ,ParentName from ( select ParentCode as parentCode,parentName as parentName from v_btype)v \r\n                                    where v.parentCode is not null or  v.parentCode != ''  group by v.parentCode,v.parentName  order by v.parentCode ";
                int?   commandTimeout = null;
                return DapperExtensions.ExecuteReader(dbContext, sql, null, null, commandTimeout, CommandType.Text);
            }
        }

        public override DataTable GetKhtPtypeStockStandard(GetKhtPtypeStockStandardModel data, ref int Total, string DBName)
        {
            using (DbContext dbContext = new DBUtility.DapperContext(DataBaseTypeEnum.SqlServer).GetDbDynamic(DBName))
            {
                // StartIndex and EndIndex are 1-based and inclusive: CurrentPage 3 with PageSize
                // 20 gives 41 to 60. The % wrapping makes the name filter a contains match.
                object parm = new
                {
                    PtypeCodeOrName = "%" + data.PtypeCodeOrName + "%",
                    StartIndex      = (data.CurrentPage - 1) * data.PageSize + 1,
                    EndIndex        = data.CurrentPage * data.PageSize
                };
                string str2 = "";
                // With no search text no filter is appended, and the unused @PtypeCodeOrName
                // parameter has no effect.
                if (!string.IsNullOrEmpty(data.PtypeCodeOrName))
                {
                    // The filter text is added after "WHERE s.NewRow = 1", so it must start with
                    // AND.
                    str2 += " AND (ptypeCode like @PtypeCodeOrName or ptypeName like @PtypeCodeOrName)\r\n";
                }
                // The inner ROW_NUMBER partitioned by ptypeCode keeps one row per product (NewRow
                // = 1), even when the joins would repeat a product. Only undeleted products with
                // tax type '去税价' are counted. This filtered set must match the page query below so
                // that Total agrees with the pages.
                string          sql2           = string.Format("SELECT COUNT(0) FROM(SELECT * FROM (\r\n                    SELECT a.*,b.Code as StorehouseCode,b.Name as StorehouseName, ROW_NUMBER() OVER(PARTITION BY a.ptypeCode ORDER BY a.ptypeCode asc) as NewRow\r\n\t\t            ,et.EType as ptypeEType,in1.Name as ptypeBrandName,CASE WHEN(a.ptypeIsCust=1) THEN '是' ELSE '否' END as ptypeIsCustName ,null as ptypeRemark1  ,null as ptypeRemark2  ,null as ptypeRemark3  ,null as ptypeRemark4 FROM v_ptype a LEFT JOIN t_Storehouse b ON a.ptypeStoreHouseCode = b.code  LEFT JOIN t_IType in1 ON a.ptypeBrandCode = in1.Code Left Join t_EType et ON a.ptypeEType = et.Code WHERE a.DELETED = 0 and a.ptypeTaxTypeCode = '去税价'    ) s WHERE s.NewRow = 1 \r\n{0}) AS t", str2);
                int?            commandTimeout = null;
                Total = DapperExtensions.ExecuteSingle<int>(dbContext, 0, sql2, parm, null, commandTimeout, CommandType.Text);
                // Numbers the deduplicated, filtered products by DataSort and returns only those
                // whose RowIndex lies between @StartIndex and @EndIndex, in that order.
                string sql = string.Format("SELECT * FROM (\r\n                    SELECT ROW_NUMBER() OVER(ORDER BY s.DataSort) AS RowIndex, s.* FROM (\r\n                    SELECT a.*,b.Code as StorehouseCode,b.Name as StorehouseName, ROW_NUMBER() OVER(PARTITION BY a.ptypeCode ORDER BY a.ptypeCode asc) as NewRow\r\n\t\t            ,et.EType as ptypeEType,in1.Name as ptypeBrandName,CASE WHEN(a.ptypeIsCust=1) THEN '是' ELSE '否' END as ptypeIsCustName ,null as ptypeRemark1  ,null as ptypeRemark2  ,null as ptypeRemark3  ,null as ptypeRemark4 FROM v_ptype a LEFT JOIN t_Storehouse b ON a.ptypeStoreHouseCode = b.code  LEFT JOIN t_IType in1 ON a.ptypeBrandCode = in1.Code Left Join t_EType et ON a.ptypeEType = et.Code WHERE a.DELETED = 0 and a.ptypeTaxTypeCode = '去税价'    ) s WHERE s.NewRow = 1 \r\n{0}) p WHERE p.RowIndex BETWEEN @StartIndex AND @EndIndex ORDER BY p.RowIndex", str2);
                int? commandTimeout2 = null;
                return DapperExtensions.ExecuteReader(dbContext, sql, parm, null, commandTimeout2, CommandType.Text);
            }
        }

        public override DataTable GetKhtStockSelectList(GetKhtStockSelectListModel data, ref int Total, string DBName)
        {
            using (DbContext dbContext = new DBUtility.DapperContext(DataBaseTypeEnum.SqlServer).GetDbDynamic(DBName))
            {
                // An empty EName falls back to the current user's code, so the query is always
                // limited to one EName.
                object parm = new
                {
                    EName       = (BaseBusinessLogic.IsNullOrEmpty(data.EName) ? UserBase.UserCode : data.EName),
                    KeyWord     = "%" + data.KeyWord + "%"
                };
                string kEY = "";
                // With a keyword, rows must also have ptypeBarCodes containing it; without one,
                // only the EName filter is applied.
                if (!BaseBusinessLogic.IsNullOrEmpty(data.KeyWord))
                {
                    kEY += " AND a.EName = @EName AND a.ptypeBarCodes LIKE @KeyWord ";
                }
                else
                {
                    kEY += " AND a.EName = @EName ";
                }
                // Counts product groups (code, name, model, size, unit) whose summed ptypeQty and
                // summed ptypePaymentTotal are both zero.
                string name = string.Format("SELECT COUNT(0) FROM (SELECT a.ptypeCode\r\n                    FROM S_PtypeDatas \r\n                    AS a \r\n                    WHERE 1 = 1 {0}\r\n                    GROUP BY a.ptypeCode, a.ptypeName, a.ptypeModel, a.ptypeSizeNumber, a.ptypeUnitName \r\n                    HAVING SUM(ptypeQty) = 0 AND SUM(ptypePaymentTotal) = 0 ) t", kEY);
                int? commandTimeout = null;
                Total = DapperExtensions.ExecuteSingle<int>(dbContext, 0, name, parm, null, commandTimeout, CommandType.Text);
                // Pages with TOP and an offset rather than BETWEEN: page 2 of size 10 gives
                // RowIndex > 10 and TOP 10, which is rows 11 to 20. Groups are ranked by row
                // count, highest first. The standard price is SUM(ptypePaymentTotal) divided by
                // SUM(ptypeQtyTotal).
                string sql2 = string.Format("SELECT TOP {1} Counts, ptypeCodes, ptypeNames, ptypeModels,ptypeUnitNames , ptypeStockStandardPrice, ptypeQty , ptypeCostAmount FROM (\r\n                    SELECT ROW_NUMBER() OVER(ORDER BY count(a.ptypeCode) DESC) AS RowIndex, count(a.ptypeCode) as Counts, a.ptypeCode as ptypeCodes, a.ptypeName as ptypeNames, a.ptypeModel AS ptypeModels, a.ptypeUnitName as ptypeUnitNames\r\n                     ,SUM(ptypeQty) AS ptypeQty \r\n                        , SUM(ptypePaymentTotal)/SUM(ptypeQtyTotal) AS ptypeStockStandardPrice\r\n                        , SUM(ptypeCostAmount) AS ptypeCostAmount\r\n                    FROM S_PtypeDatas \r\n                    AS a \r\n                    WHERE 1 = 1 {0}\r\n                    GROUP BY a.ptypeCode, a.ptypeName, a.ptypeModel, a.ptypeSizeNumber, a.ptypeUnitName \r\n                    HAVING SUM(ptypeQty) = 0 AND SUM(ptypePaymentTotal) = 0 ) Erp \r\n                    WHERE Erp.RowIndex > {2} ORDER BY Erp.RowIndex", kEY, (object)data.PageSize, (object)((data.CurrentPage - 1) * data.PageSize));
                int?      commandTimeout2 = null;
                return DapperExtensions.ExecuteReader(dbContext, sql2, parm, null, commandTimeout2, CommandType.Text);
            }
        }

        public override bool SaveStockSituationDataPtype(SaveStockSituationDataPtypeModel data, string DBName)
        {
            using (DbContext dbContext = new DBUtility.DapperContext(DataBaseTypeEnum.SqlServer).GetDbDynamic(DBName))
            {
                string sql = data.SumQtysAndPaymentTotalsSql;
                DateTime    now = DateTime.Now;
                // SumQtysAndPaymentTotals carries the caller-supplied SQL text as a parameter
                // value, and CreateDate is the current local time as text.
                object      parm            = new { SumQtysAndPaymentTotals = sql, CreateDate = now.ToString("yyyy-MM-dd HH:mm:ss") };
                Nullable<int>       num1;
                // SearchFlag is compared with enum member names. pf orders and pf backs each use
                // their own T3 prefix. Any other flag runs both the BarT5 and BarT3 prefixes.
                if (data.SearchFlag == SearchFlagEnum.p_S_pfOrder.ToString())
                {
                    // The codes are escaped and turned into a quoted list: "A1,B2" becomes
                    // A1','B2, and the trailing "')" closes it. The prefix is expected to end with
                    // an opening quote.
                    string str2 = BaseBusinessLogic.IFExistTable(EnumClass.GetEnumDesc<SqlSerialName.FNStockSituationDataPtypePfOrder>(SqlSerialName.FNStockSituationDataPtypePfOrder.FNStockSituationDataPtypePfOrderT3)) + data.SourceOrderCode.Replace("'", "''").Replace(",", "','") + "')";
                    num1 = null;
                    CommandType?        type           = null;
                    // The affected-row count is not used.
                    int num = DapperExtensions.ExecuteNonQuery(dbContext, str2, parm, null, num1, type);
                }
                else if (data.SearchFlag == SearchFlagEnum.p_S_pfBack.ToString())
                {
                    string str3 = BaseBusinessLogic.IFExistTable(EnumClass.GetEnumDesc<SqlSerialName.FNStockSituationDataPtypePfBack>(SqlSerialName.FNStockSituationDataPtypePfBack.FNStockSituationDataPtypePfBackT3)) + data.SourceOrderCode.Replace("'", "''").Replace(",", "','") + "')";
                    num1 = null;
                    CommandType?        type           = null;
                    int num = DapperExtensions.ExecuteNonQuery(dbContext, str3, parm, null, num1, type);
                }
                else
                {
                    string str4 = BaseBusinessLogic.IFExistTable(EnumClass.GetEnumDesc(SqlSerialName.GetErpFNName(Bar.BarT5))) + data.SourceOrderCode.Replace("'", "''").Replace(",", "','") + "')";
                    // Appending to the same string runs both statements in one batch, the BarT5
                    // statement first and then BarT3.
                    str4 += BaseBusinessLogic.IFExistTable(EnumClass.GetEnumDesc(SqlSerialName.GetErpFNName(Bar.BarT3))) + data.SourceOrderCode.Replace("'", "''").Replace(",", "','") + "')";
                    num1 = null;
                    CommandType?        type           = null;
                    int num = DapperExtensions.ExecuteNonQuery(dbContext, str4, parm, null, num1, type);
                }
                // Returns true whenever no exception was thrown, whatever the number of affected
                // rows.
                return true;
            }
        }
    }
}
