/*
 * Answers phone-client queries against the ERP database: a barcode-shipping bill lookup, a
 * customer brand sales summary and today's sales overview. Every query resolves its connection
 * string from the request's DbName, so the target database is chosen per call. The bill lookup
 * composes its SQL from whichever request fields are filled and binds BillCode as a parameter. The
 * brand summary runs a fixed two-statement batch through a temp table. Today's sales goes through
 * TodayExecProcedure, which supplies the whole parameter set for the buildCube stored procedure.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Model.JsonClass;

namespace DBUtility.PhoneInterface
{
    internal partial class ERPA8Top_98_3 : BasePhoneInterface
    {

        #region 条码发货 GetBillListByQCode

        /// <summary>
        /// 条码发货 GetBillListByQCode
        /// </summary>
        public override DataTable GetBillListByQCode(GetBillListByQCodeModel Model)
        {
            DataTable dt = new DataTable();

            // Accumulates a leading-comma list of quoted bill type codes, one per filled request
            // field. With QCode and BillCode set and Flag empty it becomes ",'XSCK','ZJDB'".
            string strTypeBillID = string.Empty;
            if (!string.IsNullOrEmpty(Model.QCode))
            {
                strTypeBillID = strTypeBillID + ",'" + "XSCK".Trim() + "'";
            }
            if (!string.IsNullOrEmpty(Model.BillCode))
            {
                strTypeBillID = strTypeBillID + ",'" + "ZJDB".Trim() + "'";
            }
            if (!string.IsNullOrEmpty(Model.Flag))
            {
                strTypeBillID = strTypeBillID + ",'" + "PFTH".Trim() + "'";
            }

            // StrCmode is appended to 'DocType' to pick the XTypeMainData row that supplies the
            // type name, so the default joins on 'DocTypeSLB'.
            string StrCmode = "SLB";
            string Title = "销售出库";
            string StrExtra1 = string.Empty;
            string StrExtra2 = string.Empty;

            // A Flag of "XSTH" switches the join to 'DocTypeTH'. Because Flag is non-empty, the
            // earlier step has also added 'PFTH' to the type list.
            if (Model.Flag == "XSTH") {
                StrCmode = "TH";
                Title = "销售";
                StrExtra1 = string.Empty;
                StrExtra2 = string.Empty;
            }
                StringBuilder SQLString = new StringBuilder();
                // The literal '' placed before {0} keeps the IN list valid. The example list
                // yields IN ('','XSCK','ZJDB'), and with no fields filled it yields IN ('') alone.
                // Only the 15 most recent bills by MakeDate whose code contains @BillCode are
                // returned.
                SQLString.AppendFormat(@"SELECT top 15 a.typeid TypeID,BillID,Status,SourceBillID,b.TypeName+isnull(rtrim(a.moneytype),'') TypeName,BillCode,Makedate 
                                    from ERPStockMainData(nolock) a 
                                    left join XTypeMainData (nolock) b on a.typeid=b.TypeID and b.StrChar='DocType{1}'
                                    WHERE TypeBillID in (''{0}) and BillCode like '%'+@BillCode+'%'
                                    ORDER BY MakeDate DESC", strTypeBillID, StrCmode, Title, StrExtra1, StrExtra2);

                DbContext dbContext = new DbContext(PubConstant.GetConnectionString(Model.DbName));

                try
                {
                    // The anonymous object binds @BillCode by property name, and the other two
                    // properties travel with it.
                    dt = dbContext.ExecuteDataTable(SQLString.ToString(), new { Model.Flag, Model.BillCode, Model.QCode }, null, null, System.Data.CommandType.Text);
                }
                finally
                {
                    // Disposing in finally releases the context even when the query throws. The
                    // empty table created above is returned only if the query does not assign one.
                    if (dbContext != null) dbContext.Dispose();
                }

            return dt;
        }

        #endregion

        #region 根据订单单据状态获取生产订单生产情况-单据列表

        public override DataTable GetManufactureBillQueryOfBillList(GetManufactureBillQueryOfBillList Model)
        {
            return null;
        }

        #endregion

        #region 根据订单单据状态获取生产订单生产情况-单据表头

        public override DataTable GetManufactureBillQueryOfBillHead(GetManufactureBillQueryOfBillHead Model)
        {
            return null;
        }

        #endregion

        #region 根据订单单据状态获取生产订单生产情况-单据表体

        public override DataTable GetManufactureBillQueryOfBillBody(GetManufactureBillQueryOfBillBody Model)
        {
            return null;
        }

        #endregion

        #region 领料单提交领料

        public override DataTable SubmitPickBillData(SubmitPickBillData Model)
        {
            return null;
        }

        #endregion

        #region 生产完工入库单提交完工入库

        public override DataTable SubmitCompletionBillData(SubmitCompletionBillData Model)
        {
            return null;
        }

        #endregion

        #region 批零汇总已审-App下「往来客户欠款查询」的「客户销售明细」中往来客户的销售汇总信息 ——旧版接口获取客户-品牌-略税销售汇总

        public override DataTable GetBTypeBrandYSTotal(BTypeBrandYSTotal uPback)
        {
            // Each brand name gets the 9-character prefix 'anyType{}' before grouping, and a null
            // BrandType falls back to a default label. SUBSTRING from position 10 then strips the
            // prefix, so a group stored as 'anyType{}X' comes back as 'X'. Rows with CallState '1'
            // are excluded, and the totals are limited to one company and one customer.
            string sqlstring = @"SELECT a.Btypeid,'anyType{}'+ISNULL(a.BrandType,'手机/PAD') BrandType,
                                                                                                                 SUM(a.Num) Num,SUM(a.Amount) Amount
                                                                    into #t FROM TrackYS a (NOLOCK) 
                                                                    WHERE a.CallState<>'1' and a.companyid=@CompanyID and a.Btypeid=@BTypeID
                                                                    GROUP BY a.Btypeid,'anyType{}'+ISNULL(a.BrandType,'手机/PAD')

                                                                    SELECT Btypeid,SUBSTRING(BrandType,10,LEN(BrandType)) BrandType,Num,Amount 
                                                                    FROM #t 
                                                                    ORDER BY Btypeid,Amount";

            // Both statements run in a single command so the #t temp table created by the first is
            // still visible to the second.
            var dbContextApp = new DbContext(PubConstant.GetConnectionString(uPback.DbName));

            return dbContextApp.ExecuteDataTable(sqlstring, new { uPback.CompanyID, uPback.BTypeID }, null, null, System.Data.CommandType.Text);
        }

        #endregion

        #region 今日销售概况信息

        /// <summary>
        /// 今日销售概况信息
        /// </summary>
        public override DataTable GetTodaySaleInfo(GetSaleTopDataListRootObject model)
        {
            var dt = new DataTable();

            var dict = new Dictionary<string, object>();
            // Cmode must be non-null because Trim is called on it. "SL" and "TH" make the same
            // call with Cmode passed through, and any other value returns an empty table.
            if (model.Cmode.Trim() == "SL")
            {
                dt = TodayExecProcedure(model.DbName, model.StypeID, model.Cmode, model.LoginID, model.ETypeID, model.BeginDate, model.EndDate, string.Empty);
            }
            else if (model.Cmode.Trim() == "TH")
            {
                dt = TodayExecProcedure(model.DbName, model.StypeID, model.Cmode, model.LoginID, model.ETypeID, model.BeginDate, model.EndDate, string.Empty);
            }
            return dt;
        }

        public DataTable TodayExecProcedure(string DbName, string StypeId, string Cmode, string LoginID, string ETypeID, string BeginDate, string EndDate, string StrWhere)
        {
            var dt = new DataTable();
            var dict = new Dictionary<string, object>();
            // The procedure receives every parameter by name, so unused ones are still sent as
            // empty strings rather than being left out.
            dict.Add("@Cmode", Cmode);
            dict.Add("@LoginID", LoginID);
            dict.Add("@KTypeID", "");
            dict.Add("@BeginDate", BeginDate);
            dict.Add("@EndDate", EndDate);
            dict.Add("@Cmode1", "");
            dict.Add("@DefineSQL", "");
            dict.Add("@QueryStr", "");
            dict.Add("@CargoID", "");
            dict.Add("@BD", "");
            dict.Add("@BD1", "");
            dict.Add("@SortStr", "");
            dict.Add("@Title", "");
            dict.Add("@VchType", "");
            dict.Add("@BillState", "");
            // LocalStypeID and MasterKType are fixed to "SL" whatever Cmode is, while StypeId from
            // the caller goes separately into @StypeID.
            dict.Add("@LocalStypeID", "SL");
            dict.Add("@Op_code", "0101");
            dict.Add("@eTypeID", ETypeID);
            dict.Add("@GreenField", "");
            dict.Add("@Filter", "");
            dict.Add("@StrWhere3", "");
            dict.Add("@UseWH", "");
            dict.Add("@InvGroupSet", "");
            dict.Add("@StockCheck", "");
            dict.Add("@Culture", "zh-cn");
            dict.Add("@PType", "");
            dict.Add("@BackStockZero", "");
            dict.Add("@UseDetailTable", "");
            dict.Add("@MasterKType", "SL");
            dict.Add("@StypeID", StypeId);
            dict.Add("@FilterSp", "");
            dict.Add("@Reserved1", "");
            dict.Add("@Reserved2", "");
            dict.Add("@Reserved3", "");
            dict.Add("@StrWhere2", StrWhere);
            // The empty dt is handed to the helper and its return value replaces it, so callers
            // receive whatever table the procedure produces.
            dt = StoreProceduresHelper.GetStoreProceduresReturnDataTable(PubConstant.GetConnectionString(DbName), "buildCube", dt, dict);
            return dt;
        }

        #endregion
    }
}
