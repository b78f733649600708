/*
 * Serves two phone-interface data calls against order tables in the database the caller names.
 * GetDispatchBillStatusList builds a filtered, sorted SELECT over InnerOrder from the request
 * model and returns the rows. The method name and the database's WMS key choose the status set,
 * the extra column and the filter branch. GetOriginBillCollectionData reads flow amounts for one
 * bill number and adds matches to the caller's BillGathering items in place. It then runs the
 * accumulated text in a transaction and reports the outcome as a DBArchitect code instead of
 * throwing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Linq;
using Model;
using Model.JsonClass;

namespace DBUtility.PhoneInterface
{
    public partial class IxreDex_12_0 : BasePhoneInterface
    {
        /// <summary>
        /// 获取出库任务订单列表
        /// </summary>
        /// <param name="model">查询条件</param>
        /// <returns></returns>
        public override System.Data.DataTable GetDispatchBillStatusList(GetDispatchBillStatusListModel model)
        {
            // Despite its name, orderBy collects WHERE conditions. It starts as an always-true
            // term so that every later fragment can begin with AND.
            string orderBy = " 1=1 ";
            string sortBy = " oi.OITime ASC ";
            string logisticsFunctions = "IsOutStorehouse";
            string expressTitle = "dispatchlistID";
            // The method name orderoutStorehouse widens the status set from IsOutStorehouse to All
            // and selects the orderoutStorehouseID column instead of dispatchlistID.
            if (string.Equals(model.Method, "orderoutStorehouse"))
            {
                logisticsFunctions = "All";
                expressTitle = "orderoutStorehouseID";
            }
            // OITime ascending stays the primary sort; ConstraintHelp decides from model.Method
            // what, if anything, comes after it.
            sortBy = sortBy + ConstraintHelp.AppendParamConstraint("oi.LastModifiedTime DESC", model.Method);
            // IsOutStorehouse is overwritten on every call, so the caller's value is ignored. It
            // is never empty, so the deliverymanid filter below is always appended.
            if (model.OrderByStr == "DESC")
            {
                model.IsOutStorehouse = "Yes";
            }
            else
            {
                model.IsOutStorehouse = "NoAndPrint";
            }

            // Named properties of this object supply the query parameters. SearchColumnStr is
            // wrapped in percent signs for a contains-style match, so an empty or null search
            // becomes %%.
            var cmdParms = new
            {
                DispatchBillNo = model.DispatchBillNo,
                ExpressCode = model.ExpressCode,
                UserId = model.UserId,
                IsSearch = model.IsSearch,
                Action = model.Action,
                IsOutStorehouse = model.IsOutStorehouse,
                IsFCStatus = model.IsFCStatus,
                SearchColumnStr = "%" + model.SearchColumnStr + "%"
            };
            // Each condition below is appended only when its model field is non-empty. Most of
            // these fields act only as switches; their values are not written into the text.
            if (!string.IsNullOrEmpty(model.DispatchBillNo) || !string.IsNullOrEmpty(model.ExpressCode))
            {
                orderBy += @" AND (1=1 OR oi.IsLock = 1) /*加锁订单*/ ";
            }
            if (!string.IsNullOrEmpty(model.UserId))
            {
                orderBy += @" AND oi.IsCurrentLogistics = 'Yes' ";
            }
            if (!string.IsNullOrEmpty(model.IsSearch))
            {
                orderBy += @" AND oi.OIExpressNoID <> '' AND oi.OIExpressNoID IS NOT NULL ";
            }
            if (!string.IsNullOrEmpty(model.Action))
            {
                // Limits rows to payment status 173 or bill types 184/176, and only for partners
                // listed in PartnerList with business 187 and cash general payment.
                orderBy += @" AND (oi.PaymentStatus=173 or oi.OIBillTypeID in (184,176)) and oi.PartnerCode in (select plCode from PartnerList where plBusiness=187 and plTongYongPayment=N'cash')";
            }
            if (!string.IsNullOrEmpty(model.IsOutStorehouse))
            {
                orderBy += @" AND oi.deliverymanid =@userid";
            }
            if (!string.IsNullOrEmpty(model.IsFCStatus))
            {
                orderBy += @" AND oi.FCStatus<>297 /*完成状态*/ ";
            }
            if (!string.IsNullOrEmpty(model.SearchColumnStr))
            {
                orderBy += @" and oi.OIBillTypeId<>182 ";
            }

            String strWhere = string.Empty;
            string datetimeSql = "";
            // Databases whose WMS key is one of these three get a looser filter and the express
            // number column. All others need a non-empty waybill code, a first-print time
            // differing from @ExpDateTimeNull, the listed statuses, no lid and no lock, and they
            // get the waybill code column.
            var gbas = new[] { "HHHTra", "HHHJTra", "JColombT" };
            if (gbas.Contains(GetWMSKey(model.DbName)))
            {
                strWhere = @" /*加入是否打印与指定的派件路单打印状态一致*/";
                strWhere += " or( @ExpDateTime IS NULL ) ";
                datetimeSql = " , oi.OIExpressNoID ";
            }
            else
            {
                strWhere = " and oi.waybillcode is not null and oi.waybillcode != '' ";
                strWhere += "  and isnull(oi.FirstImpressPrintedTime,'1900-1-1') <> @ExpDateTimeNull ";
                strWhere += @" AND oi.biStatus IN (SELECT [SortValue] FROM dbo.[BillStatus] WHERE  BillStatusName IN ('REQS013','REQS015')) ";
                strWhere += " and oi.biStatus in (	SELECT BSSetsId FROM BillStatusSets  WITH(NOLOCK) WHERE BillStatusID IN (95,96)) ";
                strWhere += @" and ISNULL( oi.lid,0)=0 and oi.lockstatus<>1";
                datetimeSql = " , oi.waybillcode ";
            }

            // CustomizeNewFunctions may add a per-database condition for function 21020 on alias
            // oi. The condition lands right after the status-set filter.
            string customSql = "";
            customSql += CustomizeNewFunctions(model.DbName, "21020", "oi", model.EditionName);

            // Only {0} and {1} are format items: {0} becomes logisticsFunctions and {1} the
            // collected conditions. The other fragments are joined into the format string first,
            // so any braces in them are also read as format syntax.
            String sqlStr = string.Format("SELECT oi.* "
                                          + datetimeSql
                                          + " , oi."
                                          + expressTitle
                                          + @" FROM InnerOrder oi WITH(NOLOCK) WHERE oi.biStatus IN (SELECT BSSetsId FROM [dbo].[BillStatusSets] WITH(NOLOCK) WHERE InterfaceFunctions = '{0}') "
                                          + customSql
                                          + " AND 1=1 "
                                          + strWhere
                                          + " AND {1} ORDER BY "
                                          + sortBy
                                          + " ",
                                          logisticsFunctions, orderBy);
            DataTable dt = new DataTable();
            // The using block disposes the context even if the query throws; the exception still
            // reaches the caller.
            using (DbContext ctx = DbHelperFactory.DbHelper.CreateContext(model.DbName))
            {
                int? step = null;
                dt = ctx.ExecuteSqlDataTable(sqlStr, cmdParms, null, step, CommandType.Text);
            }
            return dt;
        }
        /// <summary>
        /// 根据单号获取流水金额,计算可结算金额并在事务中保存
        /// </summary>
        /// <returns>执行结果</returns>
        public override int GetOriginBillCollectionData(string DbName, string EditionName, string BillID, string BillType, List<BillGathering> BillGatheringList)
        {
            #region 参数定义
            // leftAmount only ever holds the FlowsNo of the latest match.
            decimal leftAmount = 0;
            int? step = null;
            CommandType? commandType = null;
            #endregion
            // ret starts as Fail and becomes Success only when the batch affects at least one row.
            // Any exception turns it into Upper.
            int ret = DBArchitect.Fail;
            try
            {
                var paramName = string.Empty;
                // Every BillType, listed or not, maps to BillsNumber, which is the @BillsNumber
                // placeholder in the query.
                switch (BillType)
                {
                    case "hhldmm"://采购单
                        paramName = "BillsNumber";
                        break;
                    case "hhddddah"://出库单
                        paramName = "BillsNumber";
                        break;
                    default:
                        paramName = "BillsNumber";
                        break;
                }
                string sql = string.Format(@"SELECT  ff1.OIID,ff1.FlowsNo FROM [innerorderparentFlows]
                           ff1 WITH(NOLOCK) WHERE ff1.TFSerialNumber = @BillsNumber");
                StringBuilder builderAmount = new StringBuilder();
                using (DbContext ctx = DbHelperFactory.DbHelper.CreateContext(DbName))
                {
                    // Returns the flow rows whose TFSerialNumber equals BillID.
                    DataTable dt = ctx.ExecuteSqlDataTable(sql, new KeyValueParameters2<string, string>(paramName, BillID), null, step, CommandType.Text);
                    bool bFound = false;
                    // For each gathering item, the first row whose OINationalId equals its
                    // OINationalNumberID wins, and CanSettlementAmount becomes SettlementAmount
                    // plus FlowsNo. For example, SettlementAmount "100" and FlowsNo 25 give "125".
                    // The item is changed in place, so the caller's list sees the new value.
                    foreach (BillGathering bill in BillGatheringList)
                    {
                        foreach (DataRow dr in dt.Rows)
                        {
                            if (dr["OINationalId"].ToString() == bill.OINationalNumberID)
                            {
                                bFound = true;
                                leftAmount = ConverterHelp.ToDecimal(dr["FlowsNo"]);
                                bill.CanSettlementAmount = (Convert.ToDecimal(bill.SettlementAmount) + leftAmount).ToString();
                                break;
                            }
                        }
                        // bFound is reset after each item so that one match does not mark the next
                        // item as found. Matched items append amount---id; unmatched items append
                        // id-0-amount and a semicolon.
                        if (bFound)
                        {
                            bFound = false;
                            builderAmount.Append("/*Model修改后:*/");
                            builderAmount.Append(string.Format("{0}---{1}", bill.SettlementAmount, bill.OINationalNumberID));
                        }
                        else
                        {
                            builderAmount.Append("/*Model修改前:*/");
                            builderAmount.Append(" ");
                            builderAmount.Append(string.Format("{0}-0-{1}", bill.OINationalNumberID, bill.SettlementAmount));
                            builderAmount.Append(" ");
                            builderAmount.Append(";");
                        }
                    }

                    #region 控制事务的提交和关闭
                    // The connection is opened explicitly before BeginTransaction when the context
                    // has left it closed.
                    if (ctx.State == ConnectionState.Closed)
                    {
                        ctx.Open();
                    }
                    try
                    {
                        ctx.BeginTransaction();
                        // The accumulated text runs as one command with the BillsNumber parameter
                        // bound again. With an empty gathering list, that text is empty.
                        if (ctx.ExecuteNonQuery(builderAmount.ToString(), new KeyValueParameters2<string, string>(paramName, BillID), ctx.Transaction, step, commandType) > 0)
                        {
                            ret = DBArchitect.Success;
                        }
                        ctx.Commit();
                    }
                    catch (Exception)
                    {
                        // Rollback runs only if a transaction exists. The rethrow hands the error
                        // to the outer catch, which logs it and returns Upper instead of
                        // propagating.
                        if (ctx.HasTransaction)
                        {
                            ctx.Rollback();
                        }
                        throw;
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                ret = DBArchitect.Upper;
                LogHelp.Error(@"获取根据指定全单号应收金额失败.", ex.ToString());
            }
            return ret;
        }
    }
}
