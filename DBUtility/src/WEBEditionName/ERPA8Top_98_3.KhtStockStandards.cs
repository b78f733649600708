/*
 * Reads lookup lists and paged stock and price listings from a MySQL-dialect database, and copies
 * or refreshes rows of t_ptype. Every method opens its own DbContext for DBName through
 * DapperDBContext with ConstVariableHelper.DataBaseKey and disposes it when the using block ends,
 * so no context outlives a call. The two paged methods first run a COUNT(*) query into Total, then
 * a page query. Both queries share one WHERE fragment and one anonymous-object parameter set. The
 * save method picks one of three statements from data.Flag and splices a caller-supplied id list
 * into the SQL text.
 */
using System;
using static Model.Web_Query;
using System.Data;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 软件系统名称类别：ERPA8安装版_98_3版
    /// </summary>
    internal partial class ERPA8Top_98_3 : BaseWEBEditionName
    {
        /// <summary>
        /// 获取客户类别信息列表
        /// </summary>
        /// <param name="DBName">当前数据库名</param>
        /// <returns>DataTable</returns>
        public override DataTable GetEtypeList(string DBName)
        {
            // The using block disposes the context even when the query throws. The returned
            // DataTable holds its rows in memory, so it stays readable after the context is
            // released.
            using (DbContext dbc = DapperDBContext.DBContext(ConstVariableHelper.DataBaseKey, DBName))
            {
                //条件查询语句
                string sql = string.Format("Select * FROM t_Etype ORDER BY FNumber");
                // Returns every column of t_Etype ordered by FNumber, with no paging or filtering.
                DataTable dt = DapperExtensions.Query(dbc, sql);
                return dt;
            }
        }

        /// <summary>
        /// 获取单据业务员列表
        /// </summary>
        /// <param name="DBName">当前数据库名</param>
        /// <returns>DataTable</returns>
        public override DataTable GetBillCreatorList(string DBName)
        {
            using (DbContext dbc = DapperDBContext.DBContext(ConstVariableHelper.DataBaseKey, DBName))
            {
                //条件查询语句
                string sql = string.Format("Select * from t_emp where FEvaluateDate is NULL");
                // Only rows whose FEvaluateDate is NULL are returned; any row with a value there
                // is left out.
                DataTable dt = DapperExtensions.Query(dbc, sql);
                return dt;
            }
        }

        /// <summary>
        /// 获取客户类别信息列表
        /// </summary>
        /// <param name="DBName">当前数据库名</param>
        /// <returns>DataTable</returns>
        public override DataTable GetBtypeListPar(string DBName)
        {
            using (DbContext dbc = DapperDBContext.DBContext(ConstVariableHelper.DataBaseKey, DBName))
            {
                //条件查询语句
                string sql = string.Format("Select * FROM fn_vwBtypeWithManager(1,0,'') V ORDER BY FNumber");
                // The rows come from a table-valued call with fixed arguments and are ordered by
                // FNumber.
                DataTable dt = DapperExtensions.Query(dbc, sql);
                return dt;
            }
        }

        /// <summary>
        /// 获取客户存货标准价信息列表
        /// </summary>
        /// <param name="data">客户存货标准价传入参数实体对象</param>
        /// <param name="Total">客户存货标准价数据总记录条数</param>
        /// <param name="DBName">当前数据库名</param>
        /// <returns>DataTable</returns>
        public override DataTable GetKhtPtypeStockStandard(GetKhtPtypeStockStandardModel data, ref int Total, string DBName)
        {
            using (DbContext dbc = DapperDBContext.DBContext(ConstVariableHelper.DataBaseKey, DBName))
            {
                // The anonymous object supplies named parameters to both queries below. BtypeID
                // wraps the id in % for a LIKE match, so a12 becomes %a12% and matches any
                // FBTYPEID containing a12. RowsMin and RowsMax come from page number and page
                // size: page 2 with 10 rows gives RowsMin 11 and RowsMax 20, and page 1 gives 1
                // and 10.
                object dynamicParameters = new
                {
                    BtypeID = "%" + data.btypeid + "%",
                    RowsMin = (data.Page - 1) * (data.Rows) + 1,
                    RowsMax = data.Page * (data.Rows)
                };
                string WhereStr = "";

                // The LIKE filter is added only for a non-empty id; with an empty id both queries
                // run over all product rows.
                if (!string.IsNullOrEmpty(data.btypeid))
                {
                    WhereStr += " AND c.FBTYPEID LIKE @BtypeID";
                }

                // WHERE 1 = 1 lets the fragment begin with AND, whether or not it is empty.
                string sql = string.Format("SELECT COUNT(*) FROM t_ptype W LEFT JOIN (select * from fn_BestSalePrice(t_ptype.fitemid))c ON  c.fitemid=t_ptype.fitemid WHERE 1 = 1{0};", WhereStr);
                // Total is set before the page query runs, so it is filled even when the requested
                // page comes back empty.
                Total = dbc.ExecuteSingle<int>(0, sql, dynamicParameters);
                // The inner query builds stockid by joining number, full name, unit name, barcode
                // and category name with the | character. Unit and category fall back to empty
                // text through IFNULL, but a NULL barcode makes MySQL's CONCAT return NULL for the
                // whole value. The outer query orders by FRelativeNumber and passes RowsMin and
                // RowsMax to LIMIT.
                string str = string.Format("SELECT * FROM(SELECT t_ptype.FItemID,fn_GetBtypeRelativeCode(FBTYPEID, t_ptype.FItemID) AS FRelativeNumber, FName, FParentID, FShortNumber,concat(FNumber,'|',fn_GetPFullName(t_ptype.FItemID),'|',IFNULL(t_MeasureUnit.FName,''),'|',c.Fbarcode,'|',IFNULL(PCATEGORY.FNAME,'')) as stockid,FSecondUnitDivisor,FUnitDivisor,FErpCls,PCATEGORY.FNAME AS FFullName,t_MeasureUnit.FName AS FperiodName,Fbarcode FROM t_ptype LEFT JOIN t_MeasureUnit ON t_MeasureUnit.FMeasureUnitID = t_ptype.FUnitID LEFT JOIN t_category PCATEGORY ON t_ptype.FCategoryID=PCATEGORY.FCategoryID  LEFT JOIN (select * from fn_BestSalePrice(t_ptype.fitemid))c ON c.fitemid=t_ptype.fitemid  WHERE 1=1 {0}) V ORDER BY V.FRelativeNumber LIMIT @RowsMin,@RowsMax;", WhereStr);
                // The page query is bound with the same parameter object as the count query.
                return dbc.Query(str, dynamicParameters);
            }
        }

        /// <summary>
        /// 获取客户库存明细查询列表
        /// </summary>
        /// <param name="data">客户库存明细查询传入参数实体对象</param>
        /// <param name="Total">客户库存明细数据总记录条数</param>
        /// <param name="DBName">当前数据库名</param>
        /// <returns>DataTable</returns>
        public override DataTable GetKhtStockSelectList(GetKhtStockSelectListModel data, ref int Total, string DBName)
        {
            using (DbContext dbc = DapperDBContext.DBContext(ConstVariableHelper.DataBaseKey, DBName))
            {
                // An empty product type becomes 全部. The filter (@PBrand = '全部' OR Ptype.FBrand =
                // @PBrand) then passes every row, so an empty type means no brand filter.
                string BrandName = string.IsNullOrEmpty(data.PType) ? "全部" : data.PType;

                // SETID wraps btypeid in % for LIKE, so an id a12 becomes %a12% and also matches
                // longer ids that contain it.
                object pmeter =
                new
                {
                    PBrand = BrandName,
                    SETID = "%" + data.btypeid + "%"
                };

                string WhereStr = "";
                // Both branches apply the brand filter; the id filter is added only when btypeid
                // is non-empty.
                if (!string.IsNullOrEmpty(data.btypeid))
                {
                    WhereStr += " AND B.FItemID LIKE @SETID AND (@PBrand = '全部' OR Ptype.FBrand = @PBrand)";
                }
                else
                {
                    WhereStr += " AND (@PBrand = '全部' OR Ptype.FBrand = @PBrand)";
                }

                // The count joins t_btype, a grouped stock subquery and t_ptype under the same
                // WHERE fragment and parameters. The page query adds further joins, including an
                // inner join to t_branch. Stock is summed per branch and item, and the usable
                // quantity subtracts a single FSmallQty total taken over all of
                // fn_occupyWarehouse, not a total per branch or item.
                string sql1 = string.Format("SELECT COUNT(*) FROM t_btype B INNER JOIN (SELECT t_stock.FBranchID, t_stock.FItemID,IFNULL(SUM(t_stock.FStockQty), 0) AS FQty,IFNULL(SUM(t_stock.FStockQty)-IFNULL((SELECT SUM(FSmallQty) FROM `fn_occupyWarehouse`) , 0),0) as FUsableQty FROM t_stock WHERE t_stock.FStockQty>0 or FStockQty-0 GROUP BY t_stock.FBranchID,t_stock.FItemID) S ON S.FBranchID = B.FItemid INNER JOIN t_ptype Ptype ON Ptype.FItemID = S.FItemID WHERE 1=1 {0};", WhereStr);
                // Total holds the first value of the count query, read before the page query runs.
                Total = dbc.ExecuteSingle<int>(0, sql1, pmeter);

                // Beyond names, units and categories, the page query adds FCLDate, the latest date
                // of sale or stock-in bills tied to the SETID value whose bill name matches a
                // price type. FPrice is SUM(FAmount) / SUM(FQty) per branch and item, drawn from
                // positive-quantity calstock rows matched by date plus stock entries with no
                // calstock row. A zero quantity total gives NULL in MySQL, which IFNULL turns into
                // 0. Offset and count are formatted straight into LIMIT: page 3 with 20 rows gives
                // LIMIT 40,20, which skips 40 rows and returns 20.
                string sql = string.Format("SELECT B.FItemID AS FBtypeID,B.FNumber, B.FName, Ptype.FNumber AS FPTypeNumber, Ptype.FName AS FPtypeNam,fn_GetPFullName(S.FItemID) AS FPFullTypeName,Ptype.FModel, Ptype.FSpec, Ptype.FBrand,last.FPrice,NOW() as sysdate,(SELECT MAX(BillPrice.FDate) FROM t_prdprice PriceType LEFT JOIN (SELECT B.FInterID,B.FSourceInterID,concat_ws(T.FBillNamE, '销售订单','销售出库') FBillName,B.FItemID,A.FBrID,A.FDate FROM icsale A INNER JOIN icsaleentry B ON A.FInterID = B.FInterID INNER JOIN `t_SystemProfile` T ON T.FKey ='Demo_SysName' WHERE  A.FBrID = @SETID UNION ALL SELECT B.FInterID,B.FSourceInterID,'采购入库' FBillName,B.FItemID,A.FBrID,A.FDate FROM icstockbill A INNER JOIN icstockbillentry B ON A.FInterID = B.FInterID WHERE A.FBrID = @SETID) BillPrice ON PriceType.FBrID =BillPrice.FBrID AND PriceType.FPriceType =BillPrice.FBillName AND BillPrice.FItemID = S.FItemID WHERE BillPrice.FBrID =@SETID AND BillPrice.FItemID = S.FItemID) AS FCLDate,S.FUsableQty,S.FItemID,S.FQty,S.FBranchID,t_category.FName AS FCategoryName,t_MeasureUnit.FName AS FUnitName,Ptype.FParentID,Ptype.FLevel,B.FNumber AS FBtypeNumber,brand.FName fbranchname FROM t_btype B INNER JOIN t_branch BRANCH ON B.FItemid = BRANCH.FItemID INNER JOIN (SELECT t_stock.FBranchID,t_stock.FItemID,IFNULL(SUM(t_stock.FStockQty), 0) AS FQty,IFNULL(SUM(t_stock.FStockQty)-IFNULL((SELECT IFNULL(SUM(FSmallQty),0) FROM `fn_occupyWarehouse`) , 0),0) as FUsableQty FROM t_stock WHERE  t_stock.FStockQty>0 or FStockQty-0 GROUP BY t_stock.FBranchID,t_stock.FItemID) S ON S.FBranchID = B.FItemid LEFT JOIN t_btype brand ON brand.fitemid = B.FItemid INNER JOIN t_ptype Ptype ON Ptype.FItemID = S.FItemID LEFT JOIN t_category ON t_category.FCategoryID = Ptype.FCategoryID LEFT JOIN t_MeasureUnit ON t_MeasureUnit.FMeasureUnitID = Ptype.FUnitID LEFT JOIN (SELECT time.FBranchID,time.FItemID,IFNULL(FPrice,0) as FPrice FROM (select * from fn_PriceCalcTime(NOW())) time LEFT JOIN (SELECT  FBranchID, FItemID,IFNULL(SUM(FAmount)  / SUM(FQty),0) FPrice FROM    (    SELECT      t_stockentry.FBranchID,      t_stockentry.FItemID,      ca.FAmount AS FAmount,      ca.FQty AS FQty    FROM      t_stockentry,      calstock ca    WHERE      (        (t_stockentry.FBranchID = ca.FBranchID)        AND (t_stockentry.FItemID = ca.FItemID)        AND (            t_stockentry.FDate = ca.FDate          )        AND(ca.FQty > 0)      )    GROUP BY      FBranchID,      FItemID    UNION ALL      SELECT        t_stockentry.FBranchID,        t_stockentry.FItemID,        IFNULL(SUM(t_stockentry.FAmount), 0) AS FAmount,        IFNULL(SUM(t_stockentry.FQty), 0) AS FQty      FROM        t_stockentry        LEFT JOIN (          SELECT            calstock.FBranchID,            calstock.FItemID          FROM            calstock        ) t ON t_stockentry.FBranchID = t.FBranchID        AND t_stockentry.FItemID = t.FItemID      WHERE        (t.FBranchID IS NULL)      GROUP BY        t_stockentry.FBranchID,        t_stockentry.FItemID        ) as t          GROUP BY FBranchID,  FItemID      ) last ON last.FBranchID=time.FBranchID and last.FItemID=time.FItemID) last ON last.FBranchID=BRANCH.FItemid AND last.FItemID=Ptype.FItemID WHERE 1=1 {0} LIMIT {2},{1};", WhereStr, data.Rows, (data.Page - 1) * data.Rows);
                // The same parameter object binds @SETID and @PBrand both in the WHERE fragment
                // and inside the FCLDate subquery.
                return dbc.Query(sql, pmeter);
            }
        }

        /// <summary>
        /// 保存客户各个存货信息(触发器)
        /// </summary>
        /// <param name="data">客户库存情况触发器信息传入参数</param>
        /// <param name="DBName">当前数据库名</param>
        /// <returns></returns>
        public override bool SaveStockSituationDataPtype(SaveStockSituationDataPtypeModel data, string DBName)
        {
            using (DbContext dbc = DapperDBContext.DBContext(ConstVariableHelper.DataBaseKey, DBName))
            {
                // UTime is taken from data.param, and Time is the local clock formatted as
                // yyyy-MM-dd HH:mm:ss. Both are passed with whichever statement runs.
                string UTime = data.param;
                DateTime dt = DateTime.Now;
                object pmeter = new
                {
                    UTime = UTime,
                    Time = dt.ToString("yyyy-MM-dd HH:mm:ss")
                };
                // Flag is compared as a string. 1 selects the plain copy insert, 2 selects the
                // update, and any other value, null included, selects the insert that computes a
                // new FItemID.
                if (data.Flag == "1")
                {
                    // Each listed t_ptype row is copied as a new row with FItemID left out of the
                    // column list, and FIMEIname is rebuilt as number|name|unit|barcode|category.
                    // data.Where goes in as is after IN, so it must be a parenthesised list;
                    // full-width commas are changed to ASCII commas first. The list becomes part
                    // of the string.Format format text, so braces in it make the call throw
                    // FormatException. Rows whose FName equals any FCheckFlag value in t_ptype are
                    // skipped.
                    string sql = string.Format("INSERT INTO t_ptype (FName,FUnitDivisor,FSecondUnitDivisor,FShortNumber,FParentID,FNumber,FStop,FOperatorDate,FOperator,FCheckFlag,FType,FModel,Fbarcode,Fbrandid,FBrand,FSecondUnitID,FDefAssID,FDefIFID,fcreatedate,FTaxType,FUserID,FBarCode,FHelpCode,FDefBOMNumber,FCmbPriceMode,FPriceScheme,FAllAssID,FMinorAssType,FCostDriver,fordernum,FLkID,FUSERID,FRelateReserve,FDefSplitFmtID,FASSRelateMode,FDefBarCodeFormatID,FSrvMode,FCategoryID,FSerialPopup,FPassPopup,FAlwaysBatch,FMinOrderQty,FMaxOrderQty,FMultOrderQty,FVolumn,FMaxQty,FMinQty,FUnitID,FSecondUnit,FPlanType,FPriceType,FPriceValue,FDecimalPos,FLong,FWidth,FHeight,FGoodsType,FOnlyPolicyTray,FMinPackCount,FMaxPayLength,FWeigh,FPayTreat,FMinPayRate,FMaxPayRate,FRecLength,FRef,FAreaPS,FPlanArea,FSort,FPosNo,FSalePrice,SaleCostPrice,SaleMaxCostPrice,SaleOrgPrice,FSaleTaxRate,FTaxRate,FInPrice,FLastInPrice,FInTaxPrice,FLastInTaxPrice,FOutPrice,FLastOutPrice,FOutTaxPrice,FLastOutTaxPrice,FImportRate,FMiddlePrice,FMinPrice,FLowPrice,FWarrDays,FMaxRebate,FTaxName,FTaxTypePurchase,FTypePrice,FFactoryID,FDefaultLoc,FSupplyClass,FSupplyID,FDefTypeInterID,FDefTypeBillNo,FBatchNo,FClosed,FPerTaskQty,FPackGauge,FPrintName,FPreWarn,FBar,FKFPeriod,FUpperLimitType,FUpperLimit,FLowerLimitType,FLowerLimit,FProfitValuationProject,FProfitRate,FAlias,FEnglishName,FEnUnit,FEnDesc,FSpec,FFore,FBack,FImage,FQuality,FColor,FUnitGroupID,FCWfash,FImages,FSecondManiUnits,FBaseUnit,FAcctID,FSalesAcctID,FCarryAcctID,FSaleAdminAcctID,FInvAcctID,FPurAcctID,FCBAcctID,FCAAcctID,FDisAcctID,FCIAAcctID,FEffectDate,FImagePath,FMpsProcess,FISVatPTYPE,FAddress,FExternalID,FMsgText,Commission,FBill,FBeginDate,FBeginQty,FPYShortName,FPYName,FSPID,FImgBillNo,FIsSNManage,FSNMgrType,FSNRegulation,FSNGenRuleID,FSNGenRuleOther,FSNCustomRule,FSNSplitChar,FMrpSNTranRuleID,FDefSubAssType,FSnAcquisitionType,FStockAgeType,FExpiryDateType,FValidDays,FExDays,FAllowLift,FIsStockAge,FIsMainAss,FIsAlering,FDnSrcInterlD,FStockAgeID,FPreWarnModeID,FLastInDate,FLastOutDate,FIDOnTranRepairBillFlag,FIsExportAbroad,FTrackImei,FBFullNumber,FAttribute,FOEMNumber,FCIQCategory,FIMEIname,FAutoPurchase,FCostMethod,Fstatus,Fcreator,FBarCodeType,FPASupplierId,FPAMaterialCode,FMtoNo ) SELECT t_ptype.FName,FUnitDivisor,FSecondUnitDivisor,FShortNumber,FParentID,FNumber,FStop,FOperatorDate,FOperator,FCheckFlag,FType,FModel,Fbarcode,Fbrandid,FBrand,FSecondUnitID,FDefAssID,FDefIFID,fcreatedate,FTaxType,FUserID,FBarCode,FHelpCode,FDefBOMNumber,FCmbPriceMode,FPriceScheme,FAllAssID,FMinorAssType,FCostDriver,fordernum,FLkID,FUSERID,FRelateReserve,FDefSplitFmtID,FASSRelateMode,FDefBarCodeFormatID,FSrvMode,FCategoryID,FSerialPopup,FPassPopup,FAlwaysBatch,FMinOrderQty,FMaxOrderQty,FMultOrderQty,FVolumn,FMaxQty,FMinQty,FUnitID,FSecondUnit,FPlanType,FPriceType,FPriceValue,FDecimalPos,FLong,FWidth,FHeight,FGoodsType,FOnlyPolicyTray,FMinPackCount,FMaxPayLength,FWeigh,FPayTreat,FMinPayRate,FMaxPayRate,FRecLength,FRef,FAreaPS,FPlanArea,FSort,FPosNo,FSalePrice,SaleCostPrice,SaleMaxCostPrice,SaleOrgPrice,FSaleTaxRate,FTaxRate,FInPrice,FLastInPrice,FInTaxPrice,FLastInTaxPrice,FOutPrice,FLastOutPrice,FOutTaxPrice,FLastOutTaxPrice,FImportRate,FMiddlePrice,FMinPrice,FLowPrice,FWarrDays,FMaxRebate,FTaxName,FTaxTypePurchase,FTypePrice,FFactoryID,FDefaultLoc,FSupplyClass,FSupplyID,FDefTypeInterID,FDefTypeBillNo,FBatchNo,FClosed,FPerTaskQty,FPackGauge,FPrintName,FPreWarn,FBar,FKFPeriod,FUpperLimitType,FUpperLimit,FLowerLimitType,FLowerLimit,FProfitValuationProject,FProfitRate,FAlias,FEnglishName,FEnUnit,FEnDesc,FSpec,FFore,FBack,FImage,FQuality,FColor,FUnitGroupID,FCWfash,FImages,FSecondManiUnits,FBaseUnit,FAcctID,FSalesAcctID,FCarryAcctID,FSaleAdminAcctID,FInvAcctID,FPurAcctID,FCBAcctID,FCAAcctID,FDisAcctID,FCIAAcctID,FEffectDate,FImagePath,FMpsProcess,FISVatPTYPE,FAddress,FExternalID,FMsgText,Commission,FBill,FBeginDate,FBeginQty,FPYShortName,FPYName,FSPID,FImgBillNo,FIsSNManage,FSNMgrType,FSNRegulation,FSNGenRuleID,FSNGenRuleOther,FSNCustomRule,FSNSplitChar,FMrpSNTranRuleID,FDefSubAssType,FSnAcquisitionType,FStockAgeType,FExpiryDateType,FValidDays,FExDays,FAllowLift,FIsStockAge,FIsMainAss,FIsAlering,FDnSrcInterlD,FStockAgeID,FPreWarnModeID,FLastInDate,FLastOutDate,FIDOnTranRepairBillFlag,FIsExportAbroad,FTrackImei,FBFullNumber,FAttribute,FOEMNumber,FCIQCategory,CONCAT(FNumber,'|',t_ptype.FName,'|',IFNULL(t_MeasureUnit.FName, ''),'|',c.Fbarcode,'|',IFNULL(PCATEGORY.FNAME, '')) AS FIMEIname,FAutoPurchase,FCostMethod,Fstatus,Fcreator,FBarCodeType,FPASupplierId,FPAMaterialCode,FMtoNo FROM t_ptype LEFT JOIN (select * from fn_BestSalePrice(t_ptype.fitemid)) c ON t_ptype.fitemid = c.fitemid LEFT JOIN t_MeasureUnit ON t_MeasureUnit.FMeasureUnitID = t_ptype.FUnitID LEFT JOIN t_category PCATEGORY ON t_ptype.FCategoryID = PCATEGORY.FCategoryID WHERE  t_ptype.fitemid IN " + data.Where.Replace("，", ",") + " AND t_ptype.fitemid NOT IN (SELECT DISTINCT FItemID FROM t_ptype WHERE FName IN (SELECT  FCheckFlag  FROM  t_ptype) )");
                    dbc.Execute(sql, pmeter);
                }
                else if (data.Flag == "2")
                {
                    // The update joins t_ptype to fn_BestSalePrice on fitemid. It touches only
                    // listed rows whose FName does appear among FCheckFlag values, the opposite of
                    // the flag 1 test. It takes Fbrandid from the joined result and sets
                    // SaleCostPrice to the joined best price, or 0 when there is none. It also
                    // sets SaleMaxCostPrice from FSalePrice and SaleOrgPrice from FSaleOrgPrice.
                    string sql = string.Format("update t_ptype ,(select * from fn_BestSalePrice(t_ptype.fitemid)) c  SET t_ptype.FName = t_ptype.FName, t_ptype.FUnitDivisor = FUnitDivisor , t_ptype.FSecondUnitDivisor = FSecondUnitDivisor , t_ptype.FShortNumber = FShortNumber , t_ptype.FParentID = FParentID , t_ptype.FNumber = FNumber , t_ptype.FStop = FStop , t_ptype.FOperatorDate= FOperatorDate , t_ptype.FOperator = FOperator , t_ptype.FCheckFlag = FCheckFlag , t_ptype.FType = FType , t_ptype.FModel = FModel , t_ptype.Fbarcode = Fbarcode , t_ptype.Fbrandid = c.fbrandid , t_ptype.FBrand = FBrand , t_ptype.FSecondUnitID = FSecondUnitID , t_ptype.FDefAssID = FDefAssID , t_ptype.FDefIFID = FDefIFID , t_ptype.fcreatedate= fcreatedate , t_ptype.FTaxType = FTaxType , t_ptype.FUserID= FUserID , t_ptype.FBarCode=FBarCode , t_ptype.FHelpCode = FHelpCode , t_ptype.FDefBOMNumber = FDefBOMNumber , t_ptype.FCmbPriceMode= FCmbPriceMode , t_ptype.FPriceScheme= FPriceScheme , t_ptype.FAllAssID=FAllAssID , t_ptype.FMinorAssType=FMinorAssType , t_ptype.FCostDriver=FCostDriver , t_ptype.fordernum=fordernum , t_ptype.FLkID=FLkID , t_ptype.FUSERID=FUSERID , t_ptype.FRelateReserve=FRelateReserve , t_ptype.FDefSplitFmtID=FDefSplitFmtID , t_ptype.FASSRelateMode= FASSRelateMode , t_ptype.FDefBarCodeFormatID=FDefBarCodeFormatID , t_ptype.FSrvMode=FSrvMode , t_ptype.FCategoryID =FCategoryID, t_ptype.FSerialPopup=FSerialPopup , t_ptype.FPassPopup= FPassPopup , t_ptype.FAlwaysBatch=FAlwaysBatch , t_ptype.FMinOrderQty=FMinOrderQty , t_ptype.FMaxOrderQty= FMaxOrderQty,  t_ptype.FMultOrderQty=FMultOrderQty , t_ptype.FVolumn=FVolumn ,t_ptype.FMaxQty =FMaxQty , t_ptype.FMinQty= FMinQty, t_ptype.FUnitID=FUnitID , t_ptype.FSecondUnit =FSecondUnit, t_ptype.FPlanType= FPlanType, t_ptype.FPriceType = FPriceType, t_ptype.FPriceValue= FPriceValue, t_ptype.FDecimalPos=FDecimalPos , t_ptype.FLong=FLong , t_ptype.FWidth=FWidth , t_ptype.FHeight=FHeight ,t_ptype.FGoodsType =FGoodsType , t_ptype.FOnlyPolicyTray= FOnlyPolicyTray, t_ptype.FMinPackCount= FMinPackCount, t_ptype.FMaxPayLength=FMaxPayLength , t_ptype.FWeigh= FWeigh, t_ptype.FPayTreat= FPayTreat, t_ptype.FMinPayRate=FMinPayRate , t_ptype.FMaxPayRate= FMaxPayRate, t_ptype.FRecLength=FRecLength , t_ptype.FRef=FRef , t_ptype.FAreaPS=FAreaPS ,t_ptype.FPlanArea =FPlanArea, t_ptype.FSort=FSort , t_ptype.FPosNo= FPosNo, t_ptype.FSalePrice= FSalePrice, t_ptype.SaleCostPrice =IFNULL(c.BestSalePrice,0), t_ptype.SaleMaxCostPrice = FSalePrice, t_ptype.SaleOrgPrice =FSaleOrgPrice , t_ptype.FSaleTaxRate= FSaleTaxRate, t_ptype.FTaxRate= FTaxRate, t_ptype.FInPrice= FInPrice, t_ptype.FLastInPrice = FLastInPrice,t_ptype.FInTaxPrice= FInTaxPrice, t_ptype.FLastInTaxPrice = FLastInTaxPrice,t_ptype.FOutPrice= FOutPrice, t_ptype.FLastOutPrice=FLastOutPrice , t_ptype.FOutTaxPrice= FOutTaxPrice, t_ptype.FLastOutTaxPrice= FLastOutTaxPrice, t_ptype.FImportRate = FImportRate,t_ptype.FMiddlePrice=FMiddlePrice , t_ptype.FMinPrice= FMinPrice,t_ptype.FLowPrice=FLowPrice , t_ptype.FWarrDays=FWarrDays , t_ptype.FMaxRebate=FMaxRebate , t_ptype.FTaxName= FTaxName,t_ptype.FTaxTypePurchase= FTaxTypePurchase,t_ptype.FTypePrice=FTypePrice , t_ptype.FFactoryID= FFactoryID, t_ptype.FDefaultLoc= FDefaultLoc,t_ptype.FSupplyClass=FSupplyClass , t_ptype.FSupplyID=FSupplyID , t_ptype.FDefTypeInterID= FDefTypeInterID,t_ptype.FDefTypeBillNo=FDefTypeBillNo , t_ptype.FBatchNo= FBatchNo,t_ptype.FClosed=FClosed , t_ptype.FPerTaskQty=FPerTaskQty ,t_ptype.FPackGauge=FPackGauge , t_ptype.FPrintName=FPrintName , t_ptype.FPreWarn=FPreWarn , t_ptype.FBar= FBar, t_ptype.FKFPeriod=FKFPeriod , t_ptype.FUpperLimitType= FUpperLimitType,t_ptype.FUpperLimit= FUpperLimit,t_ptype.FLowerLimitType= FLowerLimitType,t_ptype.FLowerLimit= FLowerLimit,t_ptype.FProfitValuationProject = FProfitValuationProject,t_ptype.FProfitRate= FProfitRate,t_ptype.FAlias= FAlias,t_ptype.FEnglishName= FEnglishName,t_ptype.FEnUnit= FEnUnit,t_ptype.FEnDesc= FEnDesc,t_ptype.FSpec= FSpec,t_ptype.FFore = FFore,t_ptype.FBack=FBack , t_ptype.FImage= FImage,t_ptype.FQuality =FQuality,t_ptype.FColor =FColor,t_ptype.FUnitGroupID =FUnitGroupID,t_ptype.FCWfash =FCWfash,t_ptype.FImages=FImages , t_ptype.FSecondManiUnits =FSecondManiUnits,t_ptype.FBaseUnit =FBaseUnit,t_ptype.FAcctID =FAcctID,t_ptype.FSalesAcctID =FSalesAcctID,t_ptype.FCarryAcctID =FCarryAcctID,t_ptype.FSaleAdminAcctID =FSaleAdminAcctID,t_ptype.FInvAcctID =FInvAcctID,t_ptype.FPurAcctID =FPurAcctID,t_ptype.FCBAcctID =FCBAcctID,t_ptype.FCAAcctID =FCAAcctID,t_ptype.FDisAcctID =FDisAcctID,t_ptype.FCIAAcctID =FCIAAcctID,t_ptype.FEffectDate =FEffectDate,t_ptype.FImagePath =FImagePath,t_ptype.FMpsProcess =FMpsProcess,t_ptype.FISVatPTYPE =FISVatPTYPE,t_ptype.FAddress =FAddress,t_ptype.FExternalID =FExternalID,t_ptype.FMsgText =FMsgText,t_ptype.Commission =Commission,t_ptype.FBill =FBill,t_ptype.FBeginDate =FBeginDate,t_ptype.FBeginQty =FBeginQty,t_ptype.FPYShortName =FPYShortName,t_ptype.FPYName =FPYName,t_ptype.FSPID =FSPID,t_ptype.FImgBillNo =FImgBillNo,t_ptype.FIsSNManage =FIsSNManage,t_ptype.FSNMgrType =FSNMgrType,t_ptype.FSNRegulation =FSNRegulation,t_ptype.FSNGenRuleID =FSNGenRuleID,t_ptype.FSNGenRuleOther =FSNGenRuleOther,t_ptype.FSNCustomRule =FSNCustomRule,t_ptype.FSNSplitChar =FSNSplitChar,t_ptype.FMrpSNTranRuleID =FMrpSNTranRuleID,t_ptype.FDefSubAssType =FDefSubAssType,t_ptype.FSnAcquisitionType =FSnAcquisitionType,t_ptype.FStockAgeType =FStockAgeType,t_ptype.FExpiryDateType =FExpiryDateType,t_ptype.FValidDays =FValidDays,t_ptype.FExDays =FExDays,t_ptype.FAllowLift =FAllowLift,t_ptype.FIsStockAge =FIsStockAge,t_ptype.FIsMainAss =FIsMainAss,t_ptype.FIsAlering =FIsAlering,t_ptype.FDnSrcInterlD =FDnSrcInterlD,t_ptype.FStockAgeID =FStockAgeID,t_ptype.FPreWarnModeID =FPreWarnModeID,t_ptype.FLastInDate =FLastInDate,t_ptype.FLastOutDate =FLastOutDate,t_ptype.FIDOnTranRepairBillFlag =FIDOnTranRepairBillFlag,t_ptype.FIsExportAbroad =FIsExportAbroad,t_ptype.FTrackImei =FTrackImei,t_ptype.FBFullNumber =FBFullNumber,t_ptype.FAttribute =FAttribute,t_ptype.FOEMNumber =FOEMNumber,t_ptype.FCIQCategory =FCIQCategory,t_ptype.FIMEIname=FIMEIname,t_ptype.FAutoPurchase =FAutoPurchase,t_ptype.FCostMethod =FCostMethod,t_ptype.Fstatus =Fstatus,t_ptype.Fcreator =Fcreator,t_ptype.FBarCodeType =FBarCodeType,t_ptype.FPASupplierId =FPASupplierId,t_ptype.FPAMaterialCode =FPAMaterialCode,t_ptype.FMtoNo =FMtoNo WHERE t_ptype.fitemid IN " + data.Where.Replace("，", ",") + "  AND t_ptype.fitemid IN (SELECT FItemID FROM t_ptype WHERE FName IN (SELECT  FCheckFlag  FROM  t_ptype)) AND t_ptype.fitemid = c.fitemid;");
                    dbc.Execute(sql, pmeter);
                }
                else
                {
                    // Unlike flag 1, this insert supplies FItemID. Rows are matched through
                    // zfn_LongCodeToShortCode(FNumber) to t_power entries whose rCODE is not R, in
                    // the module named by the Demo_SysName profile value. For rCODE F the new id
                    // is one more than the largest FItemID among rows with FParentID 0 whose
                    // FNumber equals faccID. For S it uses rows with FParentID above 0 whose first
                    // 3 characters of FNumber equal faccID, and for T the first 8 characters. Any
                    // other code, or no match, gives 1.
                    string sql = string.Format("INSERT INTO t_ptype (FItemID,FName,FUnitDivisor,FSecondUnitDivisor,FShortNumber,FParentID,FNumber,FStop,FOperatorDate,FOperator,FCheckFlag,FType,FModel,Fbarcode,Fbrandid,FBrand,FSecondUnitID,FDefAssID,FDefIFID,fcreatedate,FTaxType,FUserID,FBarCode,FHelpCode,FDefBOMNumber,FCmbPriceMode,FPriceScheme,FAllAssID,FMinorAssType,FCostDriver,fordernum,FLkID,FUSERID,FRelateReserve,FDefSplitFmtID,FASSRelateMode,FDefBarCodeFormatID,FSrvMode,FCategoryID,FSerialPopup,FPassPopup,FAlwaysBatch,FMinOrderQty,FMaxOrderQty,FMultOrderQty,FVolumn,FMaxQty,FMinQty,FUnitID,FSecondUnit,FPlanType,FPriceType,FPriceValue,FDecimalPos,FLong,FWidth,FHeight,FGoodsType,FOnlyPolicyTray,FMinPackCount,FMaxPayLength,FWeigh,FPayTreat,FMinPayRate,FMaxPayRate,FRecLength,FRef,FAreaPS,FPlanArea,FSort,FPosNo,FSalePrice,SaleCostPrice,SaleMaxCostPrice,SaleOrgPrice,FSaleTaxRate,FTaxRate,FInPrice,FLastInPrice,FInTaxPrice,FLastInTaxPrice,FOutPrice,FLastOutPrice,FOutTaxPrice,FLastOutTaxPrice,FImportRate,FMiddlePrice,FMinPrice,FLowPrice,FWarrDays,FMaxRebate,FTaxName,FTaxTypePurchase,FTypePrice,FFactoryID,FDefaultLoc,FSupplyClass,FSupplyID,FDefTypeInterID,FDefTypeBillNo,FBatchNo,FClosed,FPerTaskQty,FPackGauge,FPrintName,FPreWarn,FBar,FKFPeriod,FUpperLimitType,FUpperLimit,FLowerLimitType,FLowerLimit,FProfitValuationProject,FProfitRate,FAlias,FEnglishName,FEnUnit,FEnDesc,FSpec,FFore,FBack,FImage,FQuality,FColor,FUnitGroupID,FCWfash,FImages,FSecondManiUnits,FBaseUnit,FAcctID,FSalesAcctID,FCarryAcctID,FSaleAdminAcctID,FInvAcctID,FPurAcctID,FCBAcctID,FCAAcctID,FDisAcctID,FCIAAcctID,FEffectDate,FImagePath,FMpsProcess,FISVatPTYPE,FAddress,FExternalID,FMsgText,Commission,FBill,FBeginDate,FBeginQty,FPYShortName,FPYName,FSPID,FImgBillNo,FIsSNManage,FSNMgrType,FSNRegulation,FSNGenRuleID,FSNGenRuleOther,FSNCustomRule,FSNSplitChar,FMrpSNTranRuleID,FDefSubAssType,FSnAcquisitionType,FStockAgeType,FExpiryDateType,FValidDays,FExDays,FAllowLift,FIsStockAge,FIsMainAss,FIsAlering,FDnSrcInterlD,FStockAgeID,FPreWarnModeID,FLastInDate,FLastOutDate,FIDOnTranRepairBillFlag,FIsExportAbroad,FTrackImei,FBFullNumber,FAttribute,FOEMNumber,FCIQCategory,FIMEIname,FAutoPurchase,FCostMethod,Fstatus,Fcreator,FBarCodeType,FPASupplierId,FPAMaterialCode,FMtoNo ) SELECT (CASE WHEN powercs.rCODE = 'F' then (select max( FItemID )+1 from t_ptype where FParentID = 0 and  powercs.faccID = FNumber) when powercs.rCODE = 'S' then (select max( FItemID )+1 from t_ptype where FParentID > 0 and  powercs.faccID = LEFT ( FNumber, 3 )) when powercs.rCODE = 'T' then (select max( FItemID )+1 from t_ptype where FParentID >0 and powercs.faccID = LEFT ( FNumber, 8 )) else 1 end ) AS FItemID,t_ptype.FName,FUnitDivisor,FSecondUnitDivisor,FShortNumber,FParentID,FNumber,FStop,FOperatorDate,FOperator,FCheckFlag,FType,FModel,Fbarcode,Fbrandid,FBrand,FSecondUnitID,FDefAssID,FDefIFID,fcreatedate,FTaxType,FUserID,FBarCode,FHelpCode,FDefBOMNumber,FCmbPriceMode,FPriceScheme,FAllAssID,FMinorAssType,FCostDriver,fordernum,FLkID,FUSERID,FRelateReserve,FDefSplitFmtID,FASSRelateMode,FDefBarCodeFormatID,FSrvMode,FCategoryID,FSerialPopup,FPassPopup,FAlwaysBatch,FMinOrderQty,FMaxOrderQty,FMultOrderQty,FVolumn,FMaxQty,FMinQty,FUnitID,FSecondUnit,FPlanType,FPriceType,FPriceValue,FDecimalPos,FLong,FWidth,FHeight,FGoodsType,FOnlyPolicyTray,FMinPackCount,FMaxPayLength,FWeigh,FPayTreat,FMinPayRate,FMaxPayRate,FRecLength,FRef,FAreaPS,FPlanArea,FSort,FPosNo,FSalePrice,SaleCostPrice,SaleMaxCostPrice,SaleOrgPrice,FSaleTaxRate,FTaxRate,FInPrice,FLastInPrice,FInTaxPrice,FLastInTaxPrice,FOutPrice,FLastOutPrice,FOutTaxPrice,FLastOutTaxPrice,FImportRate,FMiddlePrice,FMinPrice,FLowPrice,FWarrDays,FMaxRebate,FTaxName,FTaxTypePurchase,FTypePrice,FFactoryID,FDefaultLoc,FSupplyClass,FSupplyID,FDefTypeInterID,FDefTypeBillNo,FBatchNo,FClosed,FPerTaskQty,FPackGauge,FPrintName,FPreWarn,FBar,FKFPeriod,FUpperLimitType,FUpperLimit,FLowerLimitType,FLowerLimit,FProfitValuationProject,FProfitRate,FAlias,FEnglishName,FEnUnit,FEnDesc,FSpec,FFore,FBack,FImage,FQuality,FColor,FUnitGroupID,FCWfash,FImages,FSecondManiUnits,FBaseUnit,FAcctID,FSalesAcctID,FCarryAcctID,FSaleAdminAcctID,FInvAcctID,FPurAcctID,FCBAcctID,FCAAcctID,FDisAcctID,FCIAAcctID,FEffectDate,FImagePath,FMpsProcess,FISVatPTYPE,FAddress,FExternalID,FMsgText,Commission,FBill,FBeginDate,FBeginQty,FPYShortName,FPYName,FSPID,FImgBillNo,FIsSNManage,FSNMgrType,FSNRegulation,FSNGenRuleID,FSNGenRuleOther,FSNCustomRule,FSNSplitChar,FMrpSNTranRuleID,FDefSubAssType,FSnAcquisitionType,FStockAgeType,FExpiryDateType,FValidDays,FExDays,FAllowLift,FIsStockAge,FIsMainAss,FIsAlering,FDnSrcInterlD,FStockAgeID,FPreWarnModeID,FLastInDate,FLastOutDate,FIDOnTranRepairBillFlag,FIsExportAbroad,FTrackImei,FBFullNumber,FAttribute,FOEMNumber,FCIQCategory,CONCAT(FNumber, '|', t_ptype.FName, '|', IFNULL( t_MeasureUnit.FName, '' ), '|', c.Fbarcode, '|', IFNULL( PCATEGORY.FNAME, '' )) AS FIMEIname,FAutoPurchase,FCostMethod,Fstatus,Fcreator,FBarCodeType,FPASupplierId,FPAMaterialCode,FMtoNo FROM t_ptype LEFT JOIN ( SELECT * FROM fn_BestSalePrice ( t_ptype.fitemid ) ) c ON t_ptype.fitemid = c.fitemid LEFT JOIN t_MeasureUnit ON t_MeasureUnit.FMeasureUnitID = t_ptype.FUnitID LEFT JOIN t_category PCATEGORY ON t_ptype.FCategoryID = PCATEGORY.FCategoryID LEFT JOIN( SELECT faccid, rCODE FROM t_power WHERE FModuleNo = ( SELECT t_power.FModuleNo FROM t_power WHERE FName = ( SELECT t_SystemProfile.FValue FROM t_SystemProfile WHERE FKey = 'Demo_SysName' ) ) AND t_power.rCODE <> 'R' ) powercs ON zfn_LongCodeToShortCode ( FNumber ) = powercs.faccID WHERE  t_ptype.fitemid IN " + data.Where.Replace("，", ",") + " AND t_ptype.fitemid NOT IN ( SELECT DISTINCT FItemID FROM t_ptype WHERE FName IN (SELECT FCheckFlag FROM t_ptype WHERE FItemID IN");
                    // The statement above ends inside an open IN. This line appends the same id
                    // list and two closing parentheses, so the FCheckFlag values used for skipping
                    // come only from the listed rows.
                    sql += string.Format(" " + data.Where.Replace("，", ",") + ") )");
                    dbc.Execute(sql, pmeter);
                }
                // true is returned once the chosen statement has run, whatever number of rows it
                // affected.
                return true;
            }
        }
    }
}
