/*
 * Builds and runs the SQL for two phone-interface reports: an order report filtered by the
 * request's date range, customer, user, salesman and direct-customer flag, and a statistics board
 * with an optional time window. SQL fragments come from Lang lookups. Request strings are escaped
 * by EscapeSqlLiteral before they are concatenated into the text. GetOrderReportOfEType runs two
 * queries over one shared inner select. The first fills the six totals passed by reference. The
 * second returns one page of rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Web;
using System.Web.SessionState;
using Model;
using Model.JsonClass;
using Newtonsoft.Json;

namespace DBUtility.PhoneInterface
{
    partial class ReportPhoneInterface : BasePhoneInterface
    {
        /// <summary>
        /// 订单分析报告(业务员版)-获取订单项报表
        /// </summary>
        public override DataTable GetOrderReportOfEType(GetOrderReportOfETypeObject back, ref int pageSize, ref int pageIndex,ref string SumOrderQty,ref string SumReachQty,ref string SumUnQty,ref string SumOrderTotal,ref string SumReachTotal,ref string SumUnTotal)
        {
            string lblCustom = string.Empty;
            string cmdText = string.Empty;
            string cmdText2 = string.Empty;
            // Each filter below is appended to this starting fragment in turn, so the order of the
            // checks is the order of the conditions in the final SQL.
            string strWhere = Lang("17_0v.select_from_WHERE");
            // The date range is applied only when both ends are present. A start date without an
            // end date, or the reverse, adds no date condition at all.
            if (!string.IsNullOrEmpty(back.strDate) && !string.IsNullOrEmpty(back.endDate))
            {
                strWhere = string.Concat(new string[] { strWhere, " and OrderDate between '", EscapeSqlLiteral(back.strDate), "' and '", EscapeSqlLiteral(back.endDate), Lang("PartComputerManager_Inc13182") });
            }
            if (!string.IsNullOrEmpty(back.CID))
            {
                strWhere = string.Concat(strWhere, " and CID='", EscapeSqlLiteral(back.CID), "' ");
            }
            // This condition is appended on every call, whatever the request holds, and is built
            // from back.BaseID.
            strWhere = string.Concat(strWhere, GetDbSqlStrIn(Lang("17_0v.select_CID_from_tb_Customer_where_EID={0}and_CID_in_does"), back.BaseID));
            if (!string.IsNullOrEmpty(back.UID))
            {
                // The closing quote after the escaped UID is supplied here, so the Lang fragment
                // must end just before the value.
                strWhere = string.Concat(strWhere, Lang("17_0v.and_O.UID="), EscapeSqlLiteral(back.UID), "' ");
            }
            if (!string.IsNullOrEmpty(back.SalesMan))
            {
                strWhere = string.Concat(strWhere, Lang("17_0v.and_SalesMan="), EscapeSqlLiteral(back.SalesMan), "' ");
            }
            // Only a value equal to the localized "Zero" text limits the rows to direct customers.
            // Any other value, null included, adds no condition.
            if (back.IsDirectlyCustomer == Lang("17_0v.Zero"))
            {
                strWhere = string.Concat(strWhere, " and CB.IsLinkSub=0");
            }
            string orderQtyColumn = GetSumColumn(back.EID, CmdText("xxxx.订单数量"), Lang("17_0v.OrderQty"), back.login);
            string reachQtyColumn = GetSumColumn(back.EID, CmdText("xxxx.实发数量"), Lang("17_0v.ReachQty"), back.login);
            string orderTotalColumn = GetSumColumn(back.EID, CmdText("xxxx.订单金额"), Lang("17_0v.OrderTotal"), back.login);
            string reachTotalColumn = GetSumColumn(back.EID, CmdText("xxxx.实发金额"), Lang("17_0v.ReachTotal"), back.login);
            // The four sum-column fragments are joined in this fixed order and fill the first
            // placeholder of the select template.
            string columns = string.Concat(orderQtyColumn, reachQtyColumn, orderTotalColumn, reachTotalColumn);
            string orderBy = Lang("17_0v.order_by_default");
            if (back.OrderBy == Lang("17_0v.OrderBy_first"))
            {
                orderBy = Lang("17_0v.order_by_first");
            }
            if (back.OrderBy == Lang("17_0v.OrderBy_second"))
            {
                orderBy = Lang("17_0v.order_by_second");
            }
            // The suffix is added after whichever ordering was picked. It applies only when IsDesc
            // equals the "Zero" text.
            if (back.IsDesc == Lang("17_0v.Zero"))
            {
                orderBy = string.Concat(orderBy, Lang("17_0v.order_by_suffix"));
            }
            // The totals query and the page query both wrap lblCustom, so the totals always cover
            // exactly the filtered rows being paged.
            lblCustom = string.Format(Lang("17_0v.select"), columns, strWhere);
            cmdText = string.Concat(Lang("17_0v.select_Sum"), lblCustom, Lang("17_0v._temptable"));
            // The "Zero" text is the default for every total, so the out values are set even when
            // the totals query returns no row.
            SumOrderQty = Lang("17_0v.Zero");
            SumReachQty = Lang("17_0v.Zero");
            SumUnQty = Lang("17_0v.Zero");
            SumOrderTotal = Lang("17_0v.Zero");
            SumReachTotal = Lang("17_0v.Zero");
            SumUnTotal = Lang("17_0v.Zero");
            DataTable tmpTotal2 = DbHelperSQL.Create().GetHelper(back.EID).Query(cmdText).Tables[0];
            if (tmpTotal2.Rows.Count > 0)
            {
                // Only the first row is read. Each column name must match an alias in the
                // generated SQL, or the indexer throws.
                SumOrderQty = tmpTotal2.Rows[0]["OrderQty"].ToString();
                SumReachQty = tmpTotal2.Rows[0]["ReachQty"].ToString();
                SumUnQty = tmpTotal2.Rows[0]["UnQty"].ToString();
                SumOrderTotal = tmpTotal2.Rows[0]["OrderTotal"].ToString();
                SumReachTotal = tmpTotal2.Rows[0]["ReachTotal"].ToString();
                SumUnTotal = tmpTotal2.Rows[0]["UnTotal"].ToString();
            }
            // The ordering is attached only to the page query, because the totals query does not
            // need it.
            cmdText2 = string.Concat(Lang("17_0v.select_from"), lblCustom, Lang("17_0v._temptable"), orderBy);
            Dictionary<string, object> output = new Dictionary<string, object>();
            output.Add(Lang("17_0v.IsNeedPage"), true);
            output.Add(Lang("17_0v.pageIndex_-_1"), pageIndex);
            output.Add(Lang("17_0v.pageSize"), pageSize);
            // pageIndex and pageSize are passed by ref but are only read here. They go into the
            // output dictionary that drives paging.
            return DbHelperSQL.Create().GetHelper(back.EID).ProcedureQuery(cmdText2, GetDBTable(), output);
        }


        /// <summary>
        /// 订单报告数据统计-报告
        /// </summary>
        public override DataTable GetStatsBoardOfBuyReport(GetStatsBoardOfBuyReportObject model,string BeginTime,string EndTime)
        {
            string cmdText = "";
            string pkey = "";
            DataTable tb = GetDBTable();

            // Any non-empty IsTimeChecked value turns on the time window. When it is off, pkey
            // stays empty.
            if (!string.IsNullOrEmpty(model.IsTimeChecked))
            {
                List<string> Pkeys = new List<string>();
                // The pieces are joined in list order, so EndTime comes before BeginTime in the
                // resulting condition text.
                Pkeys.Add(Lang("17_0v.OrderDateB"));
                Pkeys.Add(EscapeSqlLiteral(EndTime));
                Pkeys.Add(Lang("17_0v.enddate"));
                Pkeys.Add(EscapeSqlLiteral(BeginTime));
                Pkeys.Add(Lang("PartComputerManager_Inc13182"));
                pkey = string.Concat(Pkeys.ToArray());
            }
            // pkey fills the {0} placeholder of the template. When the time window is off, the
            // empty string leaves the query without a time condition.
            cmdText = String.Format(Lang("17_0v.select_AllTable_o_CID_o_CustomerArea_o_CreateDate_o_CarCode_o_Eosfa_o_Eosfb_o_Eosfc_o_Eosfd_o_Eosfe_o_Eosff_o_Eosfg_o_Eosfh_o_Eosfi_o_Eosfj_o_Eosfk_o_Eosfl_o_Eosfm_o_Eosfn_o_Eosfo_o_Eosfp_o_Eosfq_o_Eosfr_o_Eosfs_o_Eosft_o_Eosfu_o_Eosfv_o_Eosfw_o_Eosfx_o_Eosfy_o_Eosfz_o_BsFA_o_BsFB_o_BsFC_o_BsFD_o_BsFE_o_BsFF_o_BsFG_o_BsFH_o_BsFI_o_BsFJ_o_BsFK_o_BsFL_o_BsFM_o_BsFN_o_BsFO_o_BsFP_o_BsFQ_o_BsFR_o_BsFS_o_BsFT_o_BsFU_o_BsFV_o_BsFW_o_BsFX_o_BsFY_o_BsFZ_INTO_Eosf_o_WHERE_AllTable_o_EID"), pkey);
            tb = DbHelperSQL.Create().GetHelper(model.EID).Query(cmdText).Tables[0];
            return tb;
        }

        private static string EscapeSqlLiteral(string value)
        {
            // Doubling each single quote keeps the value inside its SQL string literal. For
            // example, O'Neil becomes O''Neil. A null value is returned as null.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
