/*
 * Overrides of the base class's query methods for the account-set database named by the DBName
 * argument, which DB_Context.GetDbContext uses to open a short-lived DbContext for each query. The
 * working methods build SQL text from optional filter fragments, pass the user values as named
 * parameters, read with NOLOCK and return DataTables. The paged ones turn page and pageSize into a
 * RowNumber window and report the full match count through a ref int. GetQuariMexBillByBillCode
 * first reads a configuration view and uses it to decide which dispatch tables to combine before
 * counting and paging.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Dapper;
using System.IO;
using Model;
using DBUtility;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 物流供应链管理系统（单体共享版）
    /// </summary>
    public partial class PunchListQuery : BaseWEBEditionName
    {
        /// <summary>
        /// 获取配载单列表(首页左侧导航栏根据配载单进行数据过滤)
        /// </summary>
        /// <param name="BillID">提货单ID[T_BillOfStore]</param>
        /// <returns></returns>
        public override DataTable GetCarLoadBillIndexSortInfo(string BillID,string DBName)
        {
            string strSql = string.Empty;
            // The using block disposes the context when the method returns from inside it, so no
            // connection outlives the call.
            using (DbContext db=DB_Context.GetDbContext(DA.Instance.Create(),DBName))
            {
                // If no V_DispatchBill row has this BillID, the subquery yields NULL, the equality
                // matches no T_CarLoadBill row, and an empty table is returned rather than an
                // error.
                strSql = @"SELECT * FROM T_CarLoadBill (NOLOCK) WHERE CarLoadBillCode=(SELECT TOP 1 DispatchCode FROM V_DispatchBill (NOLOCK) WHERE BillID=@BillID)";
                return db.ExecuteQueryDataTable(strSql, new { BillID });
            }
        }

        /// <summary>
        /// 获取品类下拉列表
        /// </summary>
        /// <returns></returns>
        public override DataTable GetKtypeSelect(string STypeID, string DBName)
        {
            DataTable dt = new DataTable();

            // The warehouse filter is added only to the first branch of the union below, where
            // T_KTypeStype is joined; the second branch has no STypeID to filter on.
            string strSql = "";
            //STypeID为空则不按仓库过滤品类信息，仓库为空则所有账套共享全部数据
            if (!string.IsNullOrEmpty(STypeID))
                strSql += @" AND T_KTypeStype.STypeID=@STypeID";

            using (DbContext connection = DB_Context.GetDbContext(DA.Instance.Create(), DBName))
            {
                // The first branch returns categories linked to a warehouse through T_KTypeStype,
                // one row per link. The second returns categories with no link at all, with a NULL
                // STypeCode, and it is included whatever STypeID is. Example with STypeID 5: a
                // category linked to 5 comes back with that link's code, one linked only to 7 is
                // dropped, and an unlinked one still appears. With no STypeID, a category linked
                // to two warehouses appears twice. UNION also removes fully identical rows.
                string strSqlMain = string.Format(@"SELECT T_KType.[KTypeID],T_KType.[SortCode],T_KType.[KTypeCode],T_KType.[KTypeName],T_KType.[Summary],T_KType.[PID],[STypeCode] FROM T_KType (NOLOCK) INNER JOIN T_KTypeStype (NOLOCK) ON T_KTypeStype.KTypeID=T_KType.KTypeID WHERE 1=1 {0} UNION
SELECT T_KType.[KTypeID],T_KType.[SortCode],T_KType.[KTypeCode],T_KType.[KTypeName],T_KType.[Summary],T_KType.[PID],NULL AS [STypeCode] FROM T_KType (NOLOCK) WHERE NOT EXISTS(SELECT 1 FROM T_KTypeStype (NOLOCK) WHERE T_KTypeStype.KTypeID=T_KType.KTypeID)", strSql);

                dt = connection.ExecuteQueryDataTable(strSqlMain, new { STypeID });
            }

            return dt;
        }

        /// <summary>
        /// 根据客户采购计划汇总计划量
        /// </summary>
        /// <param name="ktypeID">品类ID，0代表全部品类</param>
        /// <param name="stypeID">仓库ID，0代表全部仓</param>
        /// <param name="total"></param>
        /// <param name="page"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public override DataTable GetWltQuariMexByBuyOrderGathering(string ktypeID, string stypeID,
            ref int total, int page, int pageSize,string DBName)
        {
            DataTable result = new DataTable();
            return result;
        }

        /// <summary>
        /// 根据系统订单号、汇总订单号获取物流宝蓝色
        /// </summary>
        /// <param name="BillCode">订单号，多个用逗号拼接</param>
        /// <param name="DBName">账套数据库</param>
        /// <param name="Total"></param>
        /// <returns></returns>
        public override DataTable GetWltQuariMexByBillBackEntryData(string BillCode, ref int Total, int Page,
            int PageSize, string DBName)
        {
            DataTable result = new DataTable();
            return result;
        }

        /// <summary>
        /// 保存[先入库再出库模式]入库信息，并且立即出库
        /// </summary>
        /// <param name="model">订单信息</param>
        /// <param name="BillData">返回待出库单据数据</param>
        /// <returns></returns>
        public override string GetWltQuariMexByBillBackEntry(Model.Web_Query.SubmitBSBillBackModel model, ref List<Model.JsonClass.DispatchData> BillData)
        {
            string strResult = "";
            return strResult;
        }

        /// <summary>
        /// 根据真正系统订单号获取物流宝蓝联单信息
        /// </summary>
        /// <param name="BillCode">订单号</param>
        /// <param name="total"></param>
        /// <param name="Page"></param>
        /// <param name="PageSize"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetQuariMexBillByBillCode(string BillCode, ref int total, int Page, int PageSize, string DBName)
        {
            DataTable result = new DataTable();
            DataTable dt = new DataTable();
            string BillCodeData = "";
            string strSql = "";
            string sql = "";
            string unionSql = "";
            string fieldSql = "";

            // The same code is matched against either UpBillCode or RelevanceParentsBillCode, so a
            // bill is found by its own upstream code or by its parent's. An empty BillCode adds no
            // filter, and every non-deleted bill from the chosen sources is paged.
            if (!string.IsNullOrEmpty(BillCode))
                BillCodeData += @" AND (T_DispatchBill_ls.UpBillCode=@BillCode OR T_DispatchBill_ls.RelevanceParentsBillCode=@BillCode)";

            using (DbContext db = DB_Context.GetDbContext(DA.Instance.Create(), DBName))
            {
                // Each row of this view names one source (Dispatch, Store, Return, or ALL) and
                // whether its history (_ls) table is read. The rows decide which tables the query
                // below combines.
                strSql = @"SELECT BillSource, IsHistory FROM V_QuariMexDispatchBill (NOLOCK)";
                dt = db.ExecuteQueryDataTable(strSql);
            }
            // With no rows in V_QuariMexDispatchBill there is no source to query, so total is left
            // unchanged and an empty table is returned.
            if (dt.Rows.Count > 0)
            {
                // ALL is honoured only when it is the sole row. Then only T_DispatchBill_ls is
                // read, and there is no TotalCount column. An ALL row mixed with other rows
                // matches none of the cases in the loop and adds nothing.
                if (dt.Rows[0]["BillSource"].ToString() == "ALL" && dt.Rows.Count == 1)
                {
                    fieldSql = "T_DispatchBill_ls.*";
                    unionSql = @"SELECT * FROM T_DispatchBill_ls (NOLOCK)";
                }
                else
                {
                    // SUM(...) OVER() is computed in the inner query before the RowNumber window
                    // is applied. Every row on a page therefore carries the Amount total of all
                    // filtered rows, not just the page's rows.
                    fieldSql = "T_DispatchBill_ls.*, SUM(T_DispatchBill_ls.Amount) OVER() AS TotalCount";
                    // Example: rows (Dispatch, 1) and (Store, 0) give "SELECT * FROM
                    // T_DispatchBill_ls UNION ALL SELECT * FROM T_StoreDispatchBill UNION ALL ".
                    // The trailing connector is cut below. Because SELECT * is used, the combined
                    // tables must have matching column counts and compatible types.
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (dt.Rows[i]["BillSource"].ToString() == "Dispatch")
                        {
                            if (dt.Rows[i]["IsHistory"].ToString() == "1")
                                unionSql += @"SELECT * FROM T_DispatchBill_ls (NOLOCK) UNION ALL ";
                            else
                                unionSql += @"SELECT * FROM T_DispatchBill (NOLOCK) UNION ALL ";
                        }
                        if (dt.Rows[i]["BillSource"].ToString() == "Store")
                        {
                            if (dt.Rows[i]["IsHistory"].ToString() == "1")
                                unionSql += @"SELECT * FROM T_StoreDispatchBill_ls (NOLOCK) UNION ALL ";
                            else
                                unionSql += @"SELECT * FROM T_StoreDispatchBill (NOLOCK) UNION ALL ";
                        }
                        if (dt.Rows[i]["BillSource"].ToString() == "Return")
                        {
                            if (dt.Rows[i]["IsHistory"].ToString() == "1")
                                unionSql += @"SELECT * FROM T_ReturnDispatchBill_ls (NOLOCK) UNION ALL ";
                            else
                                unionSql += @"SELECT * FROM T_ReturnDispatchBill (NOLOCK) UNION ALL ";
                        }
                    }
                    // Remove cuts from the last "UNION ALL" to the end, dropping the dangling
                    // connector. If no row named a known source, unionSql is still empty,
                    // LastIndexOf returns -1, and Remove throws ArgumentOutOfRangeException.
                    unionSql = unionSql.Remove(unionSql.LastIndexOf("UNION ALL"));
                }

                using (DbContext db = DB_Context.GetDbContext(DA.Instance.Create(), DBName))
                {
                    // The combined source is aliased T_DispatchBill_ls so that the column
                    // qualifiers in BillCodeData and fieldSql resolve whichever tables were
                    // unioned. A NULL isDeleted is treated as 0, so such rows count as not
                    // deleted. The count uses the same filter as the page query, which keeps total
                    // consistent with the paged rows.
                    string countSql = string.Format(@"SELECT COUNT(*) FROM (SELECT {1} FROM ({2}) AS T_DispatchBill_ls
                                            WHERE ( CASE WHEN isDeleted IS NULL THEN '0' ELSE isDeleted END ) = 0 {0}) AS TABLE1",
                        BillCodeData, fieldSql, unionSql);

                    // The count is written into the ref total, which the caller uses to size its
                    // pager.
                    total = DapperExtensions.ExecuteSingle<int>(db, 0, countSql, new { BillCode });

                    // Rows are numbered newest first by BillDate, then BillTime. Page 3 with
                    // PageSize 20 gives RowNumber > 40 AND <= 60, which is rows 41 to 60. Page 0
                    // gives > -20 AND <= 0, which selects nothing. Page and PageSize are formatted
                    // into the text as integers, while BillCode stays a parameter.
                    sql = string.Format(@"SELECT * FROM (SELECT {1},
                                                ROW_NUMBER() OVER(ORDER BY BillDate DESC, BillTime DESC) AS RowNumber
                                            FROM ({2}) AS T_DispatchBill_ls
                                            WHERE ( CASE WHEN isDeleted IS NULL THEN '0' ELSE isDeleted END ) = 0 {0}) AS TABLE1
                                            WHERE RowNumber > {3} AND RowNumber <= {4}",
                        BillCodeData, fieldSql, unionSql, ((Page - 1) * PageSize + 0), (Page * PageSize));

                    // BillCode is bound again here because the page query contains the same filter
                    // fragment as the count query.
                    result = db.ExecuteQueryDataTable(sql, new { BillCode });
                }
            }
            return result;
        }

        /// <summary>
        /// 根据登录用户，获取配载库存分类发货任务比例完成信息
        /// </summary>
        /// <param name="dispatchDate_Begin">配载开始时间</param>
        /// <param name="dispatchDate_End">配载结束时间</param>
        /// <param name="dispatchUserID">配载制单人ID</param>
        /// <param name="page">当前页码</param>
        /// <param name="pageSize">每页数量</param>
        /// <param name="dBName">数据库链接</param>
        /// <param name="total">返回总数</param>
        /// <returns></returns>
        public override DataTable GetDispatchPercentageList(string dispatchDate_Begin, string dispatchDate_End, string dispatchUserID, int page, int pageSize, string dBName, ref int total)
        {
            string sqlWhere = string.Empty;
            string strSql = string.Empty;
            DataTable dt = new DataTable();
            DataTable[] inDataTables = new DataTable[0];
            // The user filter compares EtypeID, the grouped creator column, and is placed in both
            // statements of the batch below.
            if (!string.IsNullOrEmpty(dispatchUserID))
                sqlWhere += " and EtypeID=@DispatchUserID";

            // Each supplied date adds its own bound. A missing date leaves that side of the range
            // open.
            if (!string.IsNullOrEmpty(dispatchDate_Begin))
                sqlWhere += " and convert(date,CreateDateTime) >= @DispatchDateBegin";
            // convert(date, ...) drops the time part, so the end date includes the whole day. A
            // record created late on the end day still matches.
            if (!string.IsNullOrEmpty(dispatchDate_End))
                sqlWhere += " and convert(date,CreateDateTime) <= @DispatchDateEnd";

            using (DbContext db = DB_Context.GetDbContext(DA.Instance.Create(), dBName))
            {
                // The batch runs two statements with the same filter and grouping. The first
                // returns every group and is used only to count them. The second numbers the
                // groups by EtypeID and keeps the requested window. Page 2 with pageSize 20 keeps
                // groups 21 to 40.
                strSql = string.Format(@"SELECT 
                                                EtypeID,
                                                EtypeName,
                                                DutyEtypeID,
                                                Rlocation,
                                                RlocationName,
                                                RlocationAddress,
                                                SUM(GoodsAmount) GoodsAmount,
                                                SUM(DispatchAmount) DispatchAmount, 
                                                SUM(OutYetAmount) OutYetAmount
                                            FROM v_DispatchPercentage WHERE 1=1  {2}
                                            GROUP BY EtypeID,EtypeName,DutyEtypeID,Rlocation,RlocationName,RlocationAddress;
                                        select * from 
                                            (SELECT 
                                                ROW_NUMBER() OVER(ORDER BY EtypeID) AS RowNumber,
                                                EtypeID,
                                                EtypeName,
                                                DutyEtypeID,
                                                Rlocation,
                                                RlocationName,
                                                RlocationAddress,
                                                SUM(GoodsAmount) GoodsAmount,
                                                SUM(DispatchAmount) DispatchAmount, 
                                                SUM(OutYetAmount) OutYetAmount
                                            FROM v_DispatchPercentage WHERE 1=1  {2}
                                            GROUP BY EtypeID,EtypeName,DutyEtypeID,Rlocation,RlocationName,RlocationAddress) 
                                            AS TABLE1 WHERE RowNumber > {0} AND RowNumber <= {1};",
                                        ((page - 1) * pageSize + 0), (page * pageSize), sqlWhere);

                // The dates are passed as empty strings when null only so the parameters bind.
                // They are referenced in the SQL only when the matching clause was added, which
                // happens only for non-empty values.
                inDataTables = db.ExecuteQueryDataTables(strSql, new
                {
                    DispatchUserID = dispatchUserID,
                    DispatchDateBegin = dispatchDate_Begin ?? string.Empty,
                    DispatchDateEnd = dispatchDate_End ?? string.Empty
                });

                // Total is the row count of the unpaged first result, which is the number of
                // groups. With 45 groups, page 2 of size 20 returns 20 rows and total is 45. If
                // fewer than two tables come back, total keeps its incoming value and an empty
                // table is returned.
                if (inDataTables.Count() > 1)
                {
                    total = inDataTables[0].Rows.Count;
                    dt = inDataTables[1];
                }
            }
            return dt;
        } 

        /// <summary>
        /// 检查是否有未完结三方配载单
        /// </summary>
        /// <param name="DispatchMode">配载方式(用来判断是不否是第三方配载单据)</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns></returns>
        public override bool JudgeHaveUnComDispatchBill(string DispatchMode, string DBName)
        {
            throw new Exception();
        }

        /// <summary>
        /// 检查是否有未完结三方配载单
        /// </summary>
        /// <param name="WorkflowID">流程ID</param>
        /// <param name="DispatchMode">配载方式(用来判断是不否是第三方配载单据)</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns></returns>
        public override bool JudgeHaveUnComDispatchBillForWorkflow(string WorkflowID, string DispatchMode, string DBName)
        {
            throw new Exception();
        }

        /// <summary>
        /// 保存合作物流不同流向下，客户对应标签信息，返回流程ID
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override int SaveTagSetting(Model.Web_Query.SaveTagSettingModel data)
        {
            throw new Exception();
        }

        /// <summary>
        /// 查询库存信息列表(只过滤单仓)
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override DataTable GetKHTRightInfoSelectList(Model.Web_Query.GetKHTRightInfoSelectListModel data, ref int Total, string DBName)
        {
            throw new Exception();
        }

        /// <summary>
        /// 查询品类列表
        /// </summary>
        /// <param name="StypeID">仓库ID</param>
        /// <param name="DBName">账套名称</param>
        /// <returns></returns>
        public override DataTable GetKtypeList(string StypeID, string DBName)
        {
            throw new Exception();
        }

        /// <summary>
        /// 查询业务员列表
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetEtypeList(string DBName)
        {
            throw new Exception();
        }

        /// <summary>
        /// 查询制单人列表
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetBillCreatorList(string DBName)
        {
            throw new Exception();
        }

        /// <summary>
        /// 查询客户名称列表
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetBtypeListPar(string DBName)
        {
            throw new Exception();
        }

        /// <summary>
        /// 库存预警标准设置
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override DataTable GetKhtPtypeStockStandard(Model.Web_Query.GetKhtPtypeStockStandardModel data, ref int Total, string DBName)
        {
            throw new Exception();
        }

        /// <summary>
        /// 库存预警状态查询
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override DataTable GetKhtStockSelectList(Model.Web_Query.GetKhtStockSelectListModel data, ref int Total, string DBName)
        {
            throw new Exception();
        }

        /// <summary>
        /// 保存指定商品的出入库汇总信息
        /// </summary>
        /// <param name="PtypeID"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool SaveStockSituationData(string PtypeID, string DBName)
        {
            throw new Exception();
        }

        /// <summary>
        /// 图片保存
        /// </summary>
        /// <param name="data"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool SaveStockSituationDataPtype(Model.Web_Query.SaveStockSituationDataPtypeModel data, string DBName)
        {
            throw new Exception();
        }

        /// <summary>
        /// 保存货品图片
        /// </summary>
        /// <param name="FileList"></param>
        /// <param name="PtypeID"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool SaveKhtPtypeImage(List<Model.Web_Query.FileData> FileList, string PtypeID, string DBName)
        {
            throw new Exception();
        }

        /// <summary>
        /// 返回指定商品数量及库位信息
        /// </summary>
        /// <param name="PtypeID"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetKhtPtypeUnit(string PtypeID, string DBName)
        {
            throw new Exception();
        }

        /// <summary>
        /// 检查同账套下是否有相同客户名称，0不存在，大于0存在
        /// </summary>
        /// <param name="SysID"></param>
        /// <param name="BtypeName"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int JudgeHaveSameBtypeName(string SysID, string BtypeName, string DBName)
        {
            throw new Exception();
        }

        /// <summary>
        /// 获取商品库存标准图片
        /// </summary>
        /// <param name="PtypeID"></param>
        /// <param name="DBName"></param>
        public override string GetKhtPtypeImage(string PtypeID, string DBName)
        {
            throw new Exception();
        }
    }
}
