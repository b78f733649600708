/*
 * Answers bill-related read requests: bill lists, a bill's print header with its detail rows, a
 * lookup of bills by QR-code filters, and a month-close check, each against a database chosen per
 * call by name. Each query method builds SQL text, gets a context from
 * bllDbContext.InitializeDbContext, runs the SQL through DBOperate and returns the resulting
 * DataTable or flag. The methods keep no shared instance state, so they can be called in any
 * order. The manufacturing and brand-balance overrides return null or an empty table and never
 * touch the database.
 */
using Model.JsonClass;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Model;
using System.Data.Common;
using System.Linq;
using System;
namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// V17.0 版本接口
    /// </summary>
    internal partial class ReportPhoneInterface : BasePhoneInterface
    {
        /// <summary>
        /// Returns a new table with no columns and no rows, without running a query, so callers get
        /// an empty result rather than null.
        /// </summary>
        public override DataTable GetSTypeCYList(string DbName, string strWhere)
        {
            return new DataTable();
        }
        /// <summary>
        /// 获取往来票据历史主用户所选物料分组列表
        /// </summary>
        /// <param name="DbName">数据库名称</param>
        /// <param name="strWhere">查询条件</param>
        /// <returns></returns>
        new public static DataTable GetBelrator_BillUserFieldItemCYList(string DbName, string strWhere)
        {
            // This text is a complete statement on its own, returning the two columns ID and name.
            string strSql = @" SELECT 'I'+CONVERT(NVARCHAR(50), WANGLAI_フィールドグループID) ID ,wlfzmc name FROM wlfzfl ";
            return DBOperate.GetDataTable(bllDbContext.InitializeDbContext(DbName), strSql);
        }
        public override DataTable GetBillReportOfBillHead(GetBillReportOfBillHeadObject model)
        {
            // The filter excludes four table types and fixes the mode to 1. @BillNo and @BookID
            // are bound by property name from the anonymous object passed below, so those property
            // names must keep matching the placeholders.
            string strCon2 = @" MASTERTYPE_テーブルタイプ NOT IN (8935142249895597011,8935142253411188471,8935142258020548672,8935142301223716465) AND ESCM_伝票モード=1 AND BILL_伝票番号=@BillNo AND BILL_帳部ID=@BookID ";
            DataTable returnDt = new DataTable();
            DataTable[] dts = new DataTable[0];
            string sql = "";
            DbContext dbContext = bllDbContext.InitializeDbContext(model.DbName);
            try
            {
                // top 1 means the head has at most one row, which is why only Rows[0] ever
                // receives a detail table further down.
                sql = "select top 1 SP_表格区分 billtype,BUI_伝票UIテーブルID uitableid,PT伝票テーブルID tableid,BILL_帳部ID bookid ," +
                             "bill_伝票番号 billno,[SP_ERP単据表]  tablename,[BUI_伝票テーブル]  tablename1,PT_伝票表印刷貼り付け  printname," +
                             "[BUI_伝票印刷貼り付け] printname1 from 主用_伝票印刷テーブル   where " + strCon2;
                try
                {
                    // The command can return several result sets: the first is used as the bill
                    // head and a second, if present, as its detail rows. If no set comes back,
                    // returnDt stays the empty table created above.
                    dts = DBOperate.GetDataTables(dbContext, sql, new { model.BillNo, model.BookID }, null, null, CommandType.Text);
                    if (dts.Count() > 0)
                    {
                        returnDt = dts[0];
                    }
                }
                catch (Exception)
                {
                    throw;
                }
            }
            finally
            {
                // The connection is released before the column work below, which only touches
                // in-memory tables.
                if (dbContext != null) { DbContext.DisposeDbConnection(dbContext); }
            }

            //没有明细栏位时增加一个存放明细表的栏位
            if (!returnDt.Columns.Contains("标识"))
            {
                // The column is typed DataTable so that one cell holds a whole detail table. With
                // an empty head the column is still added, but no row gets a value.
                returnDt.Columns.Add("标识", typeof(DataTable));
                if (returnDt.Rows.Count > 0)
                {
                    // Seeding an empty table gives callers a non-null detail table even when no
                    // second result set arrives.
                    returnDt.Rows[0].SetField("标识", new DataTable());
                }
            }

            // dts[1] is read only after the first table has a row and a second result set exists;
            // if the batch returns one result set, the empty detail table stays in place.
            if (returnDt.Rows.Count > 0 && dts.Length > 1 && dts[1].Rows.Count > 0)
            {
                // Replaces the seeded empty table only when the second set has rows, so an empty
                // detail result leaves the seeded table in place.
                returnDt.Rows[0].SetField("标识", dts[1]);
            }
            return returnDt;
        }
        /// <summary>
        /// 获取商品编码字段和值
        /// </summary>
        /// <param name="billType">单据类型</param>
        /// <param name="DBName">数据库名称</param>
        /// <param name="strSaleItemIDField">商品编码</param>
        /// <returns></returns>
        public string GetSaleItemIDAndName(string billType, string DBName, ref string strSaleItemIDField)
        {
            StringBuilder sb = new StringBuilder();
            string BillTypesSql = @" SELECT DateTypeID FROM BillTypes WHERE BillType_伝票テーブル=@BillType AND ECSM_伝票モード=1 ";
            // A null billType is sent as DBNull so the parameter is still bound. With no matching
            // row the method returns an empty string and leaves strSaleItemIDField as the caller
            // passed it.
            DataTable dt = DBOperate.GetDataTable(bllDbContext.InitializeDbContext(DBName), BillTypesSql, new SqlParameter[] { new SqlParameter("@BillType", (object)billType ?? DBNull.Value) });
            if (dt.Rows.Count > 0)
            {
                // A DBNull cell converts to an empty string through ToString, so a null DateTypeID
                // is skipped here as well.
                if (!string.IsNullOrEmpty(dt.Rows[0]["DateTypeID"].ToString()))
                {
                    // The prefix test uses the trimmed text, but the concatenations below use the
                    // value untrimmed.
                    if (dt.Rows[0]["DateTypeID"].ToString().Trim().StartsWith("@SYS_"))
                    {
                        // Example: a DateTypeID of "@SYS_X" sets the field to "SYS_商品コード@SYS_X"
                        // and returns " ,( @SYS_X ).SYS_店舗名称  ,( @SYS_X ).ZYSSYS_作業者名称 ".
                        strSaleItemIDField = string.Concat("SYS_商品コード", dt.Rows[0]["DateTypeID"].ToString());
                        object cfhKey = dt.Rows[0]["DateTypeID"];
                        // Each fragment starts with a comma so the result can be appended directly
                        // after an existing select list.
                        sb.Append(" ,( ").Append(cfhKey == null ? null : cfhKey.ToString()).Append(" ).SYS_店舗名称 ");
                        object workerKey = dt.Rows[0]["DateTypeID"];
                        sb.Append(" ,( ").Append(workerKey == null ? null : workerKey.ToString()).Append(" ).ZYSSYS_作業者名称 ");
                    }
                }
            }
            return sb.ToString();
        }
        /// <summary>
        /// 根据二维码判断单据
        /// </summary>
        /// <returns></returns>
        public override DataTable GetBillListByQCode(GetBillListByQCodeModel Model)
        {
            //查询条件
            string TJ = string.Empty;
            // Each filter is added only when its model value is non-empty. For example, XSS "1"
            // with empty YWLX and KPLX gives TJ = " AND A.デリーSYS_収支mark_アイテム=@XSS ". With all
            // three empty, TJ stays empty and no extra filtering is applied.
            if (!string.IsNullOrEmpty(Model.XSS))
            {
                TJ = string.Concat(TJ, " AND A.デリーSYS_収支mark_アイテム=@XSS ");
            }

            if (!string.IsNullOrEmpty(Model.YWLX))
            {
                TJ = string.Concat(TJ, " AND A.デリーSYS_取引タイプ_アイテム=@YWLX ");
            }

            if (!string.IsNullOrEmpty(Model.KPLX))
            {
                TJ = string.Concat(TJ, " AND A.CDEL_請求書式_カレンダー=@KPLX ");
            }


            string UI_TableName = "DeliExpenseMaster";
            string StockItemUI_TableName = "DeliMaster";
            // Only an exact, case-sensitive match of "TYSYS_24" swaps both table names; any other
            // value, including null, keeps the default pair.
            if (string.Equals(Model.KPLX, "TYSYS_24"))
            {
                UI_TableName = "ReceiEMaster";
                StockItemUI_TableName = "ReceiMaster";
            }




            StringBuilder strSql = new StringBuilder();
            // The {0} filter text is repeated at the end of each UNION ALL branch so that every
            // branch gets the same conditions. {1} and {2} appear only inside the STN common table
            // expression, where they choose the header and detail tables.
            strSql.Append(string.Format(@" 
WITH STN AS (
select 下单供应商_主表/*得到或付款通知单d主表表示*/.デリーSYS_記事項目流れ＝@FY_フローID_アイテム,下单供应商_主表/*得到或付款通知单d主表表示*/.デリーSYS_外連SYS_取引タイプ_アイテム＝@JYLX_取引タイプ_アイテム,下单供应商_主表/*得到或付款通知单d主表表示*/.デリーSYS_他数量CD請求書式1_カレンダー1＝1,下单供应商_主表/*得到或付款通知单d主表表示*/.デリーSYS_取消マークmark＝0 from 下单供应商_主表 where exists(select 1 from {1} where {1}.デリーTABLESYSID_テーブルキーID＝下单供应商_主表.デリーSYS_FROM_テーブルキーID) and 
exists(
SELECT 1 FROM 受注供应商_明细 WHERE 受注供应商_明细.DELETESYSID_削除キーID = 下单供应商_主表.TABLESYSID_テーブルキーID 
 EXCEPT
select 3 from {2} where {2}.DELETESYSID_削除キーID＝下单供应商_主表.TABLESYSID_テーブルキーID 
))/*主表STN表格*/
SELECT * FROM ( 
/*-------采购订单(普通采购)--------*/
   SELECT 
       A.UI_CODE UI_CODE, 
       A.TABLESYSID_テーブルキーID ID, 
       A.WDTableID_TIM チェック_アイテム WDTableID, 
       A.デリーSYS_取引タイプ_アイテム FLAG, 
       A.デリーSYS_帳部＿アイテム帳盤 BookID, 
       A.LTYSYS_記事項目流れ FlowID, 
       A.デリーSYS_収支mark_アイテム HPFlag, 
       A.デリーSYS_登録アイテム登録者＿社員 登録者, 
       A.デリーSYS_作業者_社員 作業者, 
       A.受注DATE_注文日付 NewDate, 
       A.doctypeid_cws単垉ＴＹＰＥ doctypeid, 
       A.CDEL_請求書式_カレンダー bllmodel, 
       A.受注SYS_END_終了 Flag2, 
       A.受注SYS_END_終了 EndFlag 
       , NULL Flag3, isnull(A.LTCD外連CD請求書式1_カレンダー1,0)SMAned,ISNULL(A. LTCD外連CD請求書式2_カレンダー2,0)SMAdel
FROM STN A where (A.受注SYS_END_終了=0 or A.受注SYS_END_終了=4) and 
exists(select 1 from 受注供应商_明细 where (ISNULL(受注数量_アイテム,0)-ISNULL(受注件数_カレンダー,0))>0 and 受注供应商_明细.TABLESYSID_テーブルキーID=A.DELETESYSID_削除キーID )

{0}
union all
/*-------采购订单（普通采购--------*/
   SELECT 
       A.UI_CODE UI_CODE, 
       A.TABLESYSID_テーブルキーID ID, 
       A.WDTableID_TIM チェック_アイテム WDTableID, 
       A.デリーSYS_取引タイプ_アイテム FLAG, 
       A.デリーSYS_帳部＿アイテム帳盤 BookID, 
       A.LTYSYS_記事項目流れ FlowID, 
       A.デリーSYS_収支mark_アイテム HPFlag, 
       A.デリーSYS_登録アイテム登録者＿社員 登録者, 
       A.デリーSYS_作業者_社員 作業者, 
       A.受注DATE_注文日付 NewDate, 
       A.doctypeid_cws単垉ＴＹＰＥ doctypeid, 
       A.PDBILLM_単拠伝票模式 bllmodel, 
       A.受注SYS_END_終了 Flag2,
       A.受注SYS_END_終了 EndFlag      
       , NULL Flag3, 0 SMAned,0 SMAdel
FROM 下单供应商_主表 A 
WHERE (1=1) 
AND EXISTS (SELECT 1 FROM 下单供应商_子表 WHERE 下单供应商_子表.DELETESYSID_削除キーID = A.主表削除キーID ) {0} 
union all
/*-------费用设计单--------*/
select UI_CODE,FKSYS_TABLESYSID_伝票テーブルキーID ID,Chk_TIM wdtableid,'0' FLAG,DEFF_ブック帳盤アイテム BookID,FKTYSYS_取引ストリーム FlowID,FKSYS_収支mark Hpflag,FKSYS_登録アイテム登録者_社員 登録者,FKSYS_作業_社員 作業者,PLAN_DATE_造単日 NewDate,19778352718098 doctypeid,0 bllmodel,0 Flag2,FKSYS_送信状态 EndFlag,NULL Flag3,
case when (FK_FLAG_フラグ in (18679,18672) OR LEFT(CCNCD_文書番号,3) in ('FYD','Fyd'))  AND FLAG3=1 then 8 else 0 end SMAned,0 SMAdel from  費用計画上記_主手表 WHERE 帳部マーク_アイテム＝0 AND 費用計画SYS_後退スロット＝0 {0} Union All
select UI_CODE,FKSYS_TABLESYSID_伝票テーブルキーID ID,Chk_TIM wdtableid,'0' FLAG,DEFF_ブック帳盤アイテム BookID,FKTYSYS_取引ストリーム FlowID,FKSYS_収支mark Hpflag,FKSYS_登録アイテム登録者_社員 登録者,FKSYS_作業_社員 作業者,PLAN_DATE_造単日 NewDate,19778352718098 doctypeid,8935143204824125400 bllmodel,1 Flag2,FKSYS_送信状态 EndFlag,NULL Flag3,0 SMAned,8 SMAdel from  費用計画上記_主手表 WHERE 帳部マーク_アイテム＝0 AND 費用計画SYS_後退スロット＝1 {0} 
UNION ALL
--超支单
select UI_CODE,FKSYS_TABLESYSID_伝票テーブルキーID ID,Chk_TIM wdtableid,'0' FLAG,DEFF_ブック帳盤アイテム BookID,FKTYSYS_取引ストリーム FlowID,FKSYS_収支mark Hpflag,FKSYS_登録アイテム登録者_社員 登録者,FKSYS_作業_社員 作業者,PLAN_DATE_造単日 NewDate,19778352718098 doctypeid,8935142258780623213 bllmodel,0 Flag2,FKSYS_送信状态 EndFlag,NULL Flag3,0 SMAned,0 SMAdel from  費用計画上記_主手表 WHERE 帳部マーク_アイテム＝1 {0} 
)A
 ", TJ, UI_TableName, StockItemUI_TableName));

            DataTable Result = new DataTable();

            DbContext dbContext = bllDbContext.InitializeDbContext(Model.DbName);
            try
            {
                // All three values are always passed. Those whose placeholders were not added to
                // TJ are bound but not referenced by the SQL.
                Result = DBOperate.GetDataTable(dbContext, strSql.ToString(), new { Model.KPLX, Model.YWLX, Model.XSS }, null, null, CommandType.Text);
            }
            finally
            {
                // Runs even if the query throws, so the context opened above is released on every
                // path.
                if (dbContext != null) { DbContext.DisposeDbConnection(dbContext); }
            }
            return Result;
        }
        #region 电脑端WMS生产管理

        /// <summary>
        /// 获取WMS生产管理单据列表
        /// </summary>
        /// <param name="Model">参数</param>
        /// <returns></returns>
        public override DataTable GetManufactureBillQueryOfBillList(GetManufactureBillQueryOfBillList Model)
        {
            // Returns null rather than an empty table, so callers must check for null before
            // reading rows.
            return null;
        }

        /// <summary>
        /// 获取WMS生产管理单据表头
        /// </summary>
        /// <param name="Model">参数</param>
        /// <returns></returns>
        public override DataTable GetManufactureBillQueryOfBillHead(GetManufactureBillQueryOfBillHead Model)
        {
            // Also returns null with no query, like the other manufacturing overrides in this
            // region.
            return null;
        }

        /// <summary>
        /// 获取WMS生产管理单据表身
        /// </summary>
        /// <param name="Model">参数</param>
        /// <returns></returns>
        public override DataTable GetManufactureBillQueryOfBillBody(GetManufactureBillQueryOfBillBody Model)
        {
            return null;
        }

        /// <summary>
        /// WMS生产管理出库单据保存
        /// </summary>
        /// <param name="Model">参数</param>
        /// <returns></returns>
        public override DataTable SubmitPickBillData(SubmitPickBillData Model)
        {
            // Nothing is saved; the caller receives null.
            return null;
        }
        /// <summary>
        /// WMS生产管理完工入库单据保存
        /// </summary>
        /// <param name="Model">参数</param>
        /// <returns></returns>
        public override DataTable SubmitCompletionBillData(SubmitCompletionBillData Model)
        {
            // Nothing is saved; the caller receives null.
            return null;
        }
        #endregion

        #region 月结单据相关

        /// <summary>
        /// 月结判断--新
        /// </summary>
        /// <param name="DbName">数据库名称</param>
        /// <param name="Model">接口规定参数</param>
        /// <param name="EditionName">使用此接口的平台名称</param>
        /// <returns></returns>
        public override bool IsMonthProc(string DbName, Billndex Model, string EditionName)
        {
            // Starts false, so an empty result or a non-matching first cell reports false.
            bool result = false;
            string strSql = string.Empty;
            DataTable dt = new DataTable();
            strSql = @" SELECT SUB.UI_UIパネル名 UICODE,SUB.PT_印刷スキーム.ド印刷卡紙，-- 1 表 2 表头表身 SUB.ModifyDate ,SUB.添加DATE_注文日付 AddDate,SUB.CreateDate,
SUB.CN_文書番号カレンダー BillCode FROM ( SELECT  UI_UIパネル名 , PT_印刷スキーム.ド印刷卡紙 , 
PT_印刷スキーム.変更DATE_変更日付 ModifyDate , SU_入力スキーム.添加DATE_注文日付 ,
PT_印刷スキーム.作成DATE＿案審日付 CreateDate , PT_印刷スキーム.PrintMonth_印刷月 , CN_文書番号カレンダー FROM SU_入力スキーム 
WHERE PT_印刷スキーム.帳部マーク_アイテム＝0 ) SUB WHERE DBO.UDF_BILLEXISTSISMONTH(@EditionName, @DateBaseName, 
        @BookID, @PrintMonth, @BillCode, @OperateTime, @CreateTime, @LastModifyTime,UICODE,ド印刷卡紙) = 1 ";
            try
            {
                SqlParameter[] cmdParms = new SqlParameter[1];
                cmdParms[0] = new SqlParameter("EditionName", Model.Where);
                // The inner select reads from SU_入力スキーム, and the outer WHERE keeps only rows for
                // which UDF_BILLEXISTSISMONTH returns 1.
                dt = DBOperate.GetDataTable(bllDbContext.InitializeDbContext(DbName), strSql, cmdParms);
                if (dt.Rows.Count > 0)
                {
                    // Only the first column of the first row is compared with the fixed string.
                    // Further rows and other columns do not affect the result.
                    if (string.Equals(Convert.ToString(dt.Rows[0][0]), "UIPANEL_済テーブルタイプ4586637508267588690"))
                    {
                        result = true;
                    }
                }
            }
            catch (Exception)
            {
                // Any exception, whether from the connection or from running the SQL, makes the
                // method return true instead of propagating.
                result = true;
            }

            return result;
        }
        #endregion
        #region APP销售烦恼--BTypeBrandYSTotal  BTypeBrandYSArApTotalDetail BTypeBrandYSArApTotal 

        /// <summary>
        /// APP-我的客户-获取往来商品品牌余额统计
        /// </summary>
        /// <param name="uPback">接口参数</param>
        /// <returns></returns>
        public override DataTable GetBTypeBrandYSTotal(BTypeBrandYSTotal uPback)
        {
            // Returns an empty table without querying the database.
            return new DataTable();
        }

        /// <summary>
        /// APP-我的客户-获取往来商品品牌余额统计明细
        /// </summary>
        /// <param name="uPback">接口参数</param>
        /// <param name="beforeTotal">往来商品品牌期初余额</param>
        /// <param name="count">总记录数</param>
        /// <returns></returns>
        public override DataTable GetBTypeBrandYSArApTotalDetail(BTypeBrandYSArApTotalDetail uPback, ref string beforeTotal, ref int count, int pageSize = 0, int pageIndex = 1)
        {
            // beforeTotal and count are never assigned, so the caller's values come back
            // unchanged. pageSize and pageIndex are ignored.
            return new DataTable();
        }

        /// <summary>
        /// APP-我的客户-获取往来商品品牌余额统计(应收款_应付款)
        /// </summary>
        /// <param name="uPback">接口参数</param>
        /// <returns></returns>
        public override DataTable GetBTypeBrandYSArApTotal(BTypeBrandYSArApSumTotal uPback, ref string SumBeforeTotal, ref string SumAddTotal, ref string SumReduceTotal, ref string SumTotal, ref int count, int pageSize = 0, int pageIndex = 1)
        {
            // None of the ref totals or count is assigned, so they keep the caller's values. The
            // result is an empty table.
            return new DataTable();
        }

        #endregion
    }
}
