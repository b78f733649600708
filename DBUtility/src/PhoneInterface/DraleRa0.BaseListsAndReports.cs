/*
 * Gives this edition's answers to the base phone interface's list, report and lookup calls. Most
 * overrides hold no query: some return null, some return a new empty DataTable, and some throw
 * NotSupportedException, so callers must handle all three outcomes. Three methods reach the
 * database. GetBtypeLastUserSign and GetBossOneTable build SQL from text fetched through Lan and
 * run it on the login connection for the given database name. GetReportFormPush joins two such
 * queries with GetStockReport into one ReportFrmPushData. Before GetBossOneTable formats its
 * values into SQL text, each one passes through EscapeSqlLiteral.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.IO;
using Model.JsonClass;
using System.Web.UI.WebControls;

using System.Runtime.Serialization.Json;
using System.Xml.Serialization;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// QPTop for BusinessServices V4.0
    /// </summary>
    public partial class DraleRa0 : BasePhoneInterface
    {
        #region 2019-05-27 
        /// <summary>
        /// 商品列表
        /// </summary>
        /// <param name="Model"></param>
        /// <returns></returns>
        public override DataTable GetPtypeList(PBSGetObject Model,ref int count, int pageSize, int pageIndex)
        {
            // Returns null, not an empty table, and leaves count as the caller passed it, so
            // callers must check for null before reading Rows.
            return null;
        }
        /// <summary>
        /// 仓库列表
        /// </summary>
        /// <param name="Model"></param>
        /// <returns></returns>
        public override DataTable GetStockList(PBSGetObject Model, ref int count, int pageSize, int pageIndex)
        {
            // Same contract as the product list: null result, and count is not changed.
            return null;
        }
        /// <summary>
        /// 往来单位列表
        /// </summary>
        /// <param name="Model"></param>
        /// <returns></returns>
        public override DataTable GetCustomerList(PBSGetObject Model, ref int count, int pageSize, int pageIndex)
        {
            return null;
        }
        /// <summary>
        /// 业务员列表
        /// </summary>
        /// <param name="Model"></param>
        /// <returns></returns>
        public override DataTable GetEmployeeList(PBSGetObject Model, ref int count, int pageSize, int pageIndex)
        {
            return null;
        }
        /// <summary>
        /// 部门列表
        /// </summary>
        /// <param name="Model"></param>
        /// <returns></returns>
        public override DataTable GetDepartmentList(PBSGetObject Model, ref int count, int pageSize, int pageIndex)
        {
            // Null result; pageSize and pageIndex are not read.
            return null;
        }
        /// <summary>
        /// 业务类型列表
        /// </summary>
        /// <param name="UPback"></param>
        /// <returns></returns>
        public override DataTable GetSTypeList(PBSGetObject UPback, ref int count, int pageSize, int pageIndex)
        {
            return null;
        }
        /// <summary>
        /// 往来单位详细信息
        /// </summary>
        /// <param name="Model"></param>
        /// <returns></returns>
        public override DataTable GetBTypeDetailInfo(GetBTypeDetailInfoObject Model)
        {
            // Returns null, so a caller that reads columns from the result without a check gets a
            // NullReferenceException.
            return null;
        }
        /// <summary>
        /// 商品信息
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public override DataSet GetPtypeInfo(GetPTypeDetailInfoObject model)
        {
            // Unlike the list methods above, this throws NotSupportedException instead of
            // returning null.
            throw new NotSupportedException();
        }
        /// <summary>
        /// 商品信息列表
        /// </summary>
        /// <param name="Model"></param>
        public override DataTable GetPTypeInfoList(GetPTypeInfoListObject Model, ref int count, int pageSize, int pageIndex)
        {
            throw new NotSupportedException();
        }
        public override DataTable GetPTypeUnitList(string DBName, string LoginID, string PTypeID)
        {
            // Throws NotSupportedException whatever the database, login or product id.
            throw new NotSupportedException();
        }
        /// <summary>
        /// 往来单位审核信息
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="sqlwhere"></param>
        /// <returns></returns>
        public override DataSet GetBtypeLastUserSign(string DbName,string sqlwhere,string SignType)
        {
            // SignTypeID stays empty when SignType matches neither of the two Lan texts, and the
            // empty value is still appended after its filter fragment below.
            string SignTypeID = "";
            // SignType is compared with the text Lan returns for each key, so the accepted inputs
            // depend on Lan. Each match picks a different Lan text as the id.
            if (SignType == this.Lan("22585"))
                SignTypeID = this.Lan("8989843");
            else if (SignType == this.Lan("22588"))
                SignTypeID = this.Lan("8989884");

            // StringBuilder.Append returns the same builder, so strSqlUser through strSqlUser6 and
            // strSqlWhere all refer to strSql. The final SQL is the fragments joined in call
            // order.
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            System.Text.StringBuilder strSqlUser = (strSql.Append(this.Lan("8989925")));
            System.Text.StringBuilder strSqlUser1 = (strSql.Append(this.Lan("8990245")));
            System.Text.StringBuilder strSqlUser2 = (strSql.Append(this.Lan("8990649")));
            // SignTypeID is joined straight onto the fragment text.
            System.Text.StringBuilder strSqlUser3 = (strSql.Append(this.Lan("4611275") + SignTypeID));

            // The where fragment is added only when StrFilter's result for sqlwhere is not empty.
            // Otherwise the SQL goes straight from the SignTypeID fragment to the closing
            // fragments.
            if (Common.CommonFunc.StrFilter(sqlwhere) != "")
            {
                System.Text.StringBuilder strSqlWhere = (strSql.Append(this.Lan("28770") + sqlwhere));
            }
            // These closing fragments always come last, after the optional where text, in this
            // fixed order.
            System.Text.StringBuilder strSqlUser4 = (strSql.Append(this.Lan("4611350")));
            System.Text.StringBuilder strSqlUser5 = (strSql.Append(this.Lan("8990853")));
            System.Text.StringBuilder strSqlUser6 = (strSql.Append(this.Lan("8991091")));

            // Runs the assembled text on the login connection for DbName and returns the whole
            // DataSet that Query produces.
            return DbHelperSQL.Create(DbDiffVersion.GetConnLogin(), DbName).Query(strSql.ToString());
        }
        /// <summary>
        /// 取单据附件列表(在用)
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="LoginID"></param>
        /// <param name="BillID"></param>
        /// <param name="BillType"></param>
        /// <param name="BillTypeID"></param>
        /// <returns></returns>
        public override DataTable GetBillFileList(string DbName, string IsBusiness, string LoginID, string BillID, string BillType, string BillTypeID)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// 取单据附件(在用)
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="IsBusiness"></param>
        /// <param name="LoginID"></param>
        /// <param name="BillID"></param>
        /// <param name="BillType"></param>
        /// <param name="BillTypeID"></param>
        /// <param name="FileID"></param>
        /// <returns></returns>
        public override DataTable GetGraspBillFile(string DbName, string IsBusiness, string LoginID, string BillID, string BillType, string BillTypeID, string FileID)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        ///     客户回款汇总表
        /// </summary>
        /// <param name="back"></param>
        /// <returns></returns>
        public override DataTable GetCollectionTotalSumReport(GetCollectionTotalSumReportObj back)
        {
            return null;
        }
        /// <summary>
        ///          客户回款明细表
        /// </summary>
        /// <param name="back"></param>
        /// <returns></returns>
        public override DataSet GetCollectionTotalDetailReport(GetCollectionTotalSumReportObj back)
        {
            return null;
        }

        public override DataSet GetATypeGatherListReport(GetCollectionTotalSumReportObj back)
        {
            return null;
        }
        public override ReportFrmPushData GetReportFormPush(string DbName, string LoginID, string Date)
        {

            // Date is only checked here. If Convert.ToDateTime can parse it, it is kept exactly as
            // passed. If not, it is replaced by the current time, formatted with the format string
            // Lan returns for its key.
            try
            {
                // The parsed value is thrown away; the try only proves that Date can be parsed.
                DateTime dt = Convert.ToDateTime(Date);
            }
            catch (Exception)
            {
                DateTime dt = DateTime.Now;
                Date = dt.ToString(this.Lan("115449"));
            }
            ReportFrmPushData l_data = new ReportFrmPushData();
            // The query text is the Lan fragment followed directly by Date.
            string sqlLogin = this.Lan("9022732") + Date;
            DataTable dt_login1 = DbHelperSQL.Create(DbDiffVersion.GetConnLogin(), DbName).Query(sqlLogin).Tables[0];
            // Fixed rows 0 to 4 are read, so this query must return at least five rows or the row
            // indexer throws. Rows 1 and 2 read the same column.
            l_data.NewValue1 = dt_login1.Rows[0][this.Lan("4800737")].ToString();
            l_data.NewValue2 = dt_login1.Rows[1][this.Lan("4800752")].ToString();
            l_data.NewValue3 = dt_login1.Rows[2][this.Lan("4800752")].ToString();
            l_data.NewValue4 = dt_login1.Rows[3][this.Lan("4800765")].ToString();
            l_data.NewValue5 = dt_login1.Rows[4][this.Lan("4800778")].ToString();
                                       
            // The second query must return at least three rows, which are read the same way.
            string sqlLogin1 = this.Lan("9025456") + Date;
            DataTable dt_login2 = DbHelperSQL.Create(DbDiffVersion.GetConnLogin(), DbName).Query(sqlLogin1).Tables[0];
            l_data.ReducedValue1 = dt_login2.Rows[0][this.Lan("4800737")].ToString();
            l_data.ReducedValue2 = dt_login2.Rows[1][this.Lan("4800752")].ToString();
            l_data.ReducedValue3 = dt_login2.Rows[2][this.Lan("4802653")].ToString();

            // Both start as the Lan text for key 22585 and keep it when the stock report has no
            // rows.
            string Qty1 = this.Lan("22585");
            string Tall1 = this.Lan("22585");
            DataTable dt_rows = null;


            // The stock report request carries only the database name, the login id and an
            // IsBusiness value from Lan. Any other filter keeps its default.
            GetStockReportRootObject back = new GetStockReportRootObject();
            back.SetDbName(DbName);
            back.SetIsBusiness(this.Lan("151408"));
            back.SetLoginID(LoginID);
            string SumQty = "";
            string SumTotal = "";
            // GetStockReport also fills SumQty and SumTotal by reference, but only the returned
            // rows feed the push data. A null table would throw at Rows.
            dt_rows = GetStockReport(back, ref SumQty, ref SumTotal);
            if (dt_rows.Rows.Count > 0)
            {
                // Common.CommonFunc.m_prasedecimal derives each figure from the named column of
                // the report rows. If its text is empty, the fallback below is used.
                Qty1 = Common.CommonFunc.m_prasedecimal(dt_rows, this.Lan("4802666"), "").ToString();
                Tall1 = Common.CommonFunc.m_prasedecimal(dt_rows, this.Lan("4802683"), "").ToString();
            }
            // An empty result falls back to the same Lan text used as the starting value.
            l_data.StockQty = string.IsNullOrEmpty(Qty1) ? this.Lan("22585") : Qty1;
            l_data.StockTotal = string.IsNullOrEmpty(Tall1) ? this.Lan("22585") : Tall1;

            // Neither value changes after this point, so OrderQty gets the Lan text for key 22585
            // whenever that text is not empty.
            string strTransType = this.Lan("22585");
            string strTall = this.Lan("22585");
            l_data.OrderQty = string.IsNullOrEmpty(strTransType) ? this.Lan("22585") : strTransType;
            l_data.OrderQty = string.IsNullOrEmpty(strTall) ? this.Lan("22585") : strTall;
             
            return l_data;
        }

        /// <summary>
        /// Only this two-argument overload throws. The six-argument IsAudit below queries
        /// XSpxSaleSKhd.
        /// </summary>
        public override bool IsAudit(string DbName, string Billtype)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// 获取员工营销回款信息
        /// </summary>
        /// <param name="escrm"></param>
        /// <param name="SumSaleTotal"></param>
        /// <param name="SumCollectionTotal"></param>
        /// <param name="SumARTotal"></param>
        /// <returns></returns>
        public override DataTable GetEmpSaleCollectionReport(EmpSaleCollectionReportModel escrm,ref string SumSaleTotal,ref string SumCollectionTotal,ref string SumARTotal)
        {
            // Throws before touching any of the three ref totals, so callers keep the values they
            // passed in.
            throw new NotSupportedException();
        }
        /// <summary>
        /// 单据红冲
        /// </summary>
        /// <param name="gbram"></param>
        /// <param name="Success"></param>
        /// <param name="MsgType"></param>
        /// <param name="Detail"></param>
        public override void GraspBillRedAccount(GraspBillRedAccountModel gbram, ref string Success, ref string MsgType, ref string Detail)
        {
            // Throws a plain Exception whose message is the Lan text for key 9027016, not
            // NotSupportedException. Success, MsgType and Detail are never set.
            throw new Exception(this.Lan("9027016"));
        }
        /// <summary>
        /// 上架收货单明细带库存
        /// </summary>
        /// <param name="back"></param>
        /// <returns></returns>
        public override DataTable GetPTypeStockQty(GetPTypeStockQtyObject back)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// 配送安装附件图片
        /// </summary>
        /// <param name="model"></param>
        /// <param name="DisImgeList"></param>
        /// <returns></returns>
        public override bool SetDispatchAssignmentFJImg(DispatchBill model, List<ImageLists> DisImgeList)
        {
            // No images from DisImgeList are stored; the call always ends in
            // NotSupportedException.
            throw new NotSupportedException();
        }
        /// <summary>
        /// 品牌往来单位应收应付合计
        /// </summary>
        /// <param name="uPback"></param>
        /// <param name="sumBeforeTotal"></param>
        /// <param name="sumAddTotal"></param>
        /// <param name="sumReduceTotal"></param>
        /// <param name="sumTotal"></param>
        /// <returns></returns>
        public override DataTable GetBTypeBrandYSArApSumTotal(BTypeBrandYSArApSumTotal uPback, ref string sumBeforeTotal, ref string sumAddTotal, ref string sumReduceTotal, ref string sumTotal, ref int count, int pageSize, int pageIndex)
        {
            // Throws before any ref total or count is set.
            throw new NotSupportedException();
        }
        /// <summary>
        /// 获取审核申请表
        /// </summary>
        /// <param name="json"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public override DataTable GetCheckFillBillList(GetCheckFillBillListObject json, int pageSize, int pageIndex)
        {
            // Unlike the list methods that return null, a call here always throws.
            throw new NotSupportedException();
        }
        /// <summary>
        /// 获取审核申请表审核详情
        /// </summary>
        /// <param name="json"></param>
        /// <returns></returns>
        public override DataTable GetCheckFillBillDetail(GetCheckFillBillDetailObject json)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// 首页通用老板表
        /// </summary>
        /// <returns></returns>
        public override DataTable GetBossOneTable(string beginDate, string endDate, string STypeID, string OperatorID, string DBName)
        {
            // Only the connection uses DBName; the SQL template comes from Lan and is expected to
            // hold placeholders {0} to {3}.
            DbHelperSQL dbhelper = DbHelperSQL.Create(DbDiffVersion.GetConnLogin(), DBName);
            string sqlStr = this.Lan("282424");
            object[] parms = new object[4];
            // Each value has its single quotes doubled before formatting, so a date such as
            // 2020-01-01 passes through unchanged while a'b becomes a''b.
            parms[0] = EscapeSqlLiteral(beginDate);
            parms[1] = EscapeSqlLiteral(endDate);
            parms[2] = EscapeSqlLiteral(STypeID);
            parms[3] = EscapeSqlLiteral(OperatorID);
            // string.Format puts the four escaped values in order. A null value is written as an
            // empty string. The first table of the result is returned, which throws if the query
            // produced none.
            return DbHelperSQL.Query(dbhelper, string.Format(sqlStr, parms), 0).Tables[0];
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal, and returns
        /// null for null. SqlValue does the same replacement.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion 

        #region 根据品牌于往来单位统计应付金额
        /// <summary>
        ///  根据品牌于往来单位统计应付金额
        /// </summary>
        /// <param name="uPback"></param>
        /// <param name="count"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public override DataTable GetBTypeBrandArApTotalDetail(BTypeBrandYSArApTotalDetail uPback, ref string beforeTotal, ref int count
            , int pageSize, int pageIndex)
        {
            // Returns a new table with no columns or rows, and leaves beforeTotal and count as the
            // caller passed them.
            return new DataTable();
        }
        #endregion

        #region 根据品牌于往来单位统计应付金额
        /// <summary>
        ///  根据品牌于往来单位统计应付金额
        /// </summary>
        /// <param name="uPback"></param>
        /// <param name="SumBeforeTotal"></param>
        /// <param name="SumAddTotal"></param>
        /// <param name="SumReduceTotal"></param>
        /// <param name="SumTotal"></param>
        /// <param name="count"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public override DataTable GetBTypeBrandArApTotal(BTypeBrandYSArApSumTotal uPback, ref string SumBeforeTotal, ref string SumAddTotal
            , ref string SumReduceTotal, ref string SumTotal, ref int count
            , int pageSize, int pageIndex)
        {
            // Empty table again; all four ref totals and count keep the caller's values.
            return new DataTable();
        }
        #endregion

        #region 根据品牌于往来单位统计应付汇总
        /// <summary>
        /// 根据品牌于往来单位统计应付汇总
        /// </summary>
        /// <param name="uPback"></param>
        /// <param name="sumBeforeTotal"></param>
        /// <param name="sumAddTotal"></param>
        /// <param name="sumReduceTotal"></param>
        /// <param name="sumTotal"></param>
        /// <param name="count"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public override DataTable GetBTypeBrandArApSumTotal(BTypeBrandYSArApSumTotal uPback, ref string sumBeforeTotal, 
            ref string sumAddTotal, ref string sumReduceTotal, ref string sumTotal, 
            ref int count, int pageSize, int pageIndex)
        {
            // Same empty result as the two methods above; no total is computed.
            return new DataTable();
        }
        #endregion
        /// <summary>
        ///  商品上下架关联一键获取商品相关的信息【厂家、规格、系列，分类，商品详情】
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public override DataSet GetPTypeOnlineColligateData(GetPTypeImageRootListObject model)
        {
            // Throws NotSupportedException before any of the linked product data is read.
            throw new NotSupportedException();
        }
        /// <summary>
        /// 仓位汇总表
        /// </summary>
        /// <param name="back"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <param name="SumQty"></param>
        /// <param name="SumTotal"></param>
        /// <returns></returns>
        public override DataTable GetStockCargoAreaReport(GetStockCargoAreaReportObject back, int pageSize, int pageIndex, ref string SumQty, ref string SumTotal)
        {
            // Returns an empty table; SumQty and SumTotal keep the caller's values.
            return new DataTable();
        }
        /// <summary>
        /// 仓位商品明细表
        /// </summary>
        /// <param name="back"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <param name="SumQty"></param>
        /// <param name="SumTotal"></param>
        /// <returns></returns>
        public override DataTable GetCargoPTypeReport(GetCargoPTypeReportObject back, int pageSize, int pageIndex, ref string SumQty, ref string SumTotal)
        {
            // Same empty-table contract as the report above, with both sums untouched.
            return new DataTable();
        }

        /// <summary>
        /// 库位类型报表
        /// </summary>
        /// <param name="back"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <param name="SumQty"></param>
        /// <param name="SumTotal"></param>
        /// <returns></returns>
        public override DataTable GetStockKWTypeAreaReport(GetStockKWTypeAreaReport back, int pageSize, int pageIndex, ref string SumQty, ref string SumTotal)
        {
            // Unlike the two reports above, this one throws instead of returning an empty table.
            throw new NotSupportedException();
        }
        /// <summary>
        /// 获取客户往来单据汇总
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public override DataTable GetBTypeWaitBillGatherList(GetBTypeWaitBillGatherListModel model)
        {
            // Throws NotSupportedException whatever the model holds.
            throw new NotSupportedException();
        }

        /// <summary>
        /// 给往来单据汇总提供数据（待审，业务，财务）
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public override DataTable GetBillGatherData(GetBillGatherData model)
        {
            // Returns null, so the summary caller gets no data source for pending, business or
            // financial bills.
            return null;
        }

        /// <summary>
        /// 商品单据明细表 商品单据明细表（仓储）
        /// </summary>
        /// <param name="back"></param>
        /// <returns></returns>
        public override DataTable BillBodyPTypeCheckSerial(BillBodyPTypeCheckSerialObject back)
        {
            // Null result for either detail view.
            return null;
        }

        /// <summary>
        /// 库存预警报表
        /// </summary>
        /// <param name="back"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public override DataTable GetInventoryWarnReport(GetInventoryWarnReportObject back, int pageSize, int pageIndex)
        {
            // Null result; paging arguments are not read.
            return null;
        }
        public override DataTable GetOrderReportOfBType(GetOrderReportOfBTypeObject back, ref int pageSize, ref int pageIndex, ref string SumOrderQty, ref string SumReachQty, ref string SumUnQty, ref string SumOrderTotal, ref string SumReachTotal, ref string SumUnTotal)
        {
            // pageSize, pageIndex and all six sums are ref here, but none is changed before the
            // null return.
            return null;
        }
    }
}
