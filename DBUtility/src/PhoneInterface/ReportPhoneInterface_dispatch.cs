/*
 * Builds and runs report queries for dispatch output value and for dispatch goods returns. Each
 * SQL statement is read from application configuration by key and filled with WHERE fragments
 * chosen from the request model. Every query opens its own company-specific JXC database context
 * and closes it in a finally block, so the context is closed even when a query throws. The
 * output-value method pages its result by row range and returns one DataTable. The returns method
 * hands back a summary table and a detail table through ref parameters and returns an empty
 * HashObject.
 */
using System;
using System.Linq;
using System.Text;
using RALMEVEL.HashObject;
using Model.JsonClass;
using System.Data;
using Model;
using JsonClass = Model.JsonClass;

namespace DBUtility.PhoneInterface
{
    partial class ReportPhoneInterface
    {
        #region 2018-06-11 获取配送产值
        /// <summary>
        /// 获取配送产值
        /// </summary>
        /// <param name="model">请求参数</param>
        /// <returns></returns>
        public override DataTable GetDispatchPercentageBillList(JsonClass.GetDispatchPercentageByEmployee model)
        {
            string sqlStr = string.Empty;
            int AllCount = 0;
            DataTable dtTransBill = new DataTable();

            #region 创建Where语句

            //检索条件
            string WhereStr = string.Empty;
            //是否结算运费(0未结算 1已结算)
            string TransportBalance = string.Empty;
            string DepartmentWhereStr = "";
            string DepartmentJoinStr = "";

            DataTable dt = new DataTable();
            string DepartmentFieldStr = "";

            // This context serves only the base waybill query and its row count, and it is closed
            // before any filter is built, so the paged query below must create its own context.
            DbContext dbContext = CreateContext(GetCurrentCompanyID(model), DBConfig.JXC);
            try
            {
                sqlStr = AppConfig.GetAppConfig("BillIDO_GetDispatchPercentageByEmployee");
                int? outTime = null; CommandType CommandType = CommandType.Text;
                dtTransBill = dbContext.ExecuteDataTable(sqlStr, null, null, outTime, CommandType); //运单表
                //总行数
                AllCount = dtTransBill.Rows.Count;
            }
            finally
            {
                if (dbContext != null)
                {
                    dbContext.Close();
                }
            }

            //按部门检索
            if (!string.IsNullOrEmpty(model.OperatDepartmentID))
            {
                // Full-width commas are turned into ASCII commas, so a comma-separated department
                // list works whichever comma the client typed.
                model.OperatDepartmentID = model.OperatDepartmentID.Replace("，", ",");
                // Department 404, which the code marks as head office, uses field and where
                // fragments set 1 with no join. Any other department uses set 2 plus a join
                // fragment, and both branches add the same department filter to WhereStr.
                if (model.OperatDepartmentID == "404")//总公司
                {
                    DepartmentFieldStr = AppConfig.GetAppConfig("BillList_DepartmentField_1");
                    WhereStr += AppConfig.NewGetAppConfig("BillList_OperatDepartmentID", model.OperatDepartmentID);
                    DepartmentWhereStr = AppConfig.GetAppConfig("BillList_DepartmentWhere_1");
                }
                else
                {
                    DepartmentFieldStr = AppConfig.GetAppConfig("BillList_DepartmentField_2");
                    WhereStr += AppConfig.NewGetAppConfig("BillList_OperatDepartmentID", model.OperatDepartmentID);
                    DepartmentWhereStr += AppConfig.GetAppConfig("BillList_DepartmentWhere_2");
                    DepartmentJoinStr += AppConfig.GetAppConfig("BillList_DepartmentJoin_2");
                }
            }

            //按制单日期检索
            if (!string.IsNullOrEmpty(model.BillDateBegin) && !string.IsNullOrEmpty(model.BillDateEnd))
            {
                // The date filter is added only when both ends are given; a request with a single
                // bound gets no date filter.
                WhereStr += AppConfig.NewGetAppConfig("BillList_BillDate", model.BillDateBegin, model.BillDateEnd);
            }

            //按收货客户检索
            if (!string.IsNullOrEmpty(model.ReceiveCustomerID))
            {
                WhereStr += AppConfig.NewGetAppConfig("BillList_ReceiveCustomerID", model.ReceiveCustomerID);
            }

            //按运输类型检索
            if (!string.IsNullOrEmpty(model.TransportType) && model.TransportType != "0")
            {
                // The code maps "1" to balance value "2", "未结算" to "0" and "已结算" to "1", and
                // passes any other text through unchanged. Empty or "0" skips the filter entirely.
                if (model.TransportType == "1")
                {
                    TransportBalance = "2";
                }
                else if (model.TransportType == "未结算")
                {
                    TransportBalance = "0";
                }
                else if (model.TransportType == "已结算")
                {
                    TransportBalance = "1";
                }
                else
                {
                    TransportBalance = model.TransportType;
                }
                // The mapped value is inserted into the configured fragment text rather than bound
                // as a query parameter.
                WhereStr += AppConfig.NewGetAppConfig("BillList_TransportBalance", TransportBalance);
            }
            #endregion

            dbContext = CreateContext(GetCurrentCompanyID(model), DBConfig.JXC);
            // Rows are requested as a 1-based inclusive range. For example, PageIndex 2 with
            // PageSize 20 gives rows 21 to 40, and PageIndex 1 starts at row 1.
            try
            {
                //个人查询要分页
                sqlStr = AppConfig.NewGetAppConfig("BillIDO_GetDispatchPercentageBillList",
                    WhereStr,
                    (model.PageIndex - 1) * model.PageSize + 1,
                    model.PageIndex * model.PageSize,
                    DepartmentFieldStr,
                    DepartmentWhereStr,
                    DepartmentJoinStr);
                int? outTime = null; CommandType CommandType = CommandType.Text;
                dt = dbContext.ExecuteDataTable(sqlStr, null, null, outTime, CommandType);
            }
            finally
            {
                if (dbContext != null)
                {
                    dbContext.Close();
                }
            }

            // The caller receives only the requested page of rows.
            return dt;
        }
        #endregion
        #region 获取配送反货报表
        /// <summary>
        /// 获取配送反货报表
        /// </summary>
        /// <param name="Model"></param>
        /// <returns></returns>
        public override HashObject GetDispatchGiveBackGoodsReport(GetDispatchGiveBackGoodsReportModel Model, ref DataTable dt1, ref DataTable dt2)
        {
            // AuditWhere collects filters used by both queries, while SugguestDepartmentIdWhere is
            // passed only to the detail query.
            var AuditWhere = string.Empty;
            var SugguestDepartmentIdWhere = string.Empty;//制单部门
            HashObject Response = new HashObject();

            StringBuilder StrSql = new StringBuilder();

            if (!string.IsNullOrEmpty(Model.OperatDepartmentId))
            {
                AuditWhere = AuditWhere + AppConfig.NewGetAppConfig("GetDispatchGiveBackGoodsReport_AuditWhere", Model.OperatDepartmentId);
            }

            // The date and return-bill-code fragments take no arguments, because their values are
            // bound by name from the anonymous param objects below rather than written into the
            // SQL text.
            if (!string.IsNullOrEmpty(Model.BeginDate) && !string.IsNullOrEmpty(Model.EndDate))
            {
                AuditWhere = AuditWhere + AppConfig.NewGetAppConfig("GetDispatchGiveBackGoodsReport_DateWhere");
            }

            if (!string.IsNullOrEmpty(Model.BackBillCode))
            {
                AuditWhere = AuditWhere + AppConfig.NewGetAppConfig("GetDispatchGiveBackGoodsReport_BackBillCodeWhere");
            }

            // A Leveal of "0" takes precedence over transportMethod, so a head-office login never
            // gets the transportMethod "1" fragment. When neither case matches, no department
            // fragment is added.
            if (Model.Leveal == "0")//登录部门为404总公司
            {
                SugguestDepartmentIdWhere = SugguestDepartmentIdWhere + AppConfig.NewGetAppConfig("GetDispatchGiveBackGoodsReport_SugguestDepartmentIdWhere");
            }
            else if (Model.transportMethod == "1")
            {
                SugguestDepartmentIdWhere = SugguestDepartmentIdWhere + AppConfig.NewGetAppConfig("GetDispatchGiveBackGoodsReport_transportMethodWhere1");
            }

            DataTable dt = new DataTable();
            DataTable Details;

            // Only the head-office level runs the summary query. For any other level, dt stays an
            // empty DataTable and dt1 receives that empty table.
            if (Model.Leveal == "0")//登录部门为404总公司
            {
                string sqlCmd = AppConfig.NewGetAppConfig("GetIsSuperAC", AuditWhere);
                DbContext dbContext = CreateContext(GetCurrentCompanyID(Model), DBConfig.JXC);
                try
                {
                    var param = new { BeginDate = Model.BeginDate, EndDate = Model.EndDate, BackBillCode = Model.BackBillCode };
                    int? outTime = null; CommandType CommandType = CommandType.Text;
                    dt = dbContext.ExecuteDataTable(sqlCmd, param, null, outTime, CommandType);
                }
                finally
                {
                    if (dbContext != null)
                    dbContext.Close();
                }
            }

            // The detail query always runs and receives both fragment strings, including the
            // department fragment that the summary query does not get.
            StrSql.Append(AppConfig.NewGetAppConfig("GetDispatchGiveBackGoodsReport1", AuditWhere, SugguestDepartmentIdWhere));

            Details = new DataTable();
            DbContext dbContext1 = CreateContext(GetCurrentCompanyID(Model), DBConfig.JXC);
            try
            {
                string ps = StrSql.ToString();
                var param = new { BeginDate = Model.BeginDate, EndDate = Model.EndDate, BackBillCode = Model.BackBillCode };
                int? outTime = null; CommandType CommandType = CommandType.Text;
                Details = dbContext1.ExecuteDataTable(ps, param, null, outTime, CommandType);
            }
            finally
            {
                if (dbContext1 != null)
                dbContext1.Close();
            }

            // The results reach the caller through the ref tables, and Response is returned
            // without any entries set in this method.
            dt1 = dt;
            dt2 = Details;

            return Response;
        }
        #endregion

        /// <summary>
        /// A nested holder of four string properties, one of which uses the same Leveal name that
        /// serves as the level switch on the request model.
        /// </summary>
        public class AuditDetail
        {
            public string Leveal { get; set; }
            public string EtypeID { get; set; }
            public string AuditType { get; set; }
            public string OperatorType { get; set; }
        }
    }
}
