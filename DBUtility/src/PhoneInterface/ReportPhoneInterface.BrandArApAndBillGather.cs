/*
 * Builds report queries for the phone interface and returns their results as DataTables. The
 * stock-quantity, unpaid-bill and bill-gather queries take SQL templates from StringResources and
 * fill them with values from the request object. Each query runs through DtHelper.GetWebSQLHelper
 * on the request's database, and one table of the result is returned. The unpaid-bill query is
 * built in stages: a permission-limit fragment, an order column and money filter that depend on
 * the operation type, an optional voucher and customer filter, and an offset for paging.
 */
using System;
using System.Linq;
using System.Text;
using Model.JsonClass;
using System.Data;
using Model;
using Holders;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 与服务器接口交互
    /// </summary>
    internal partial class ReportPhoneInterface : BasePhoneInterface
    {
        #region 查询出库货间存量

        /// <summary>
        /// 查询出库货间存量
        /// </summary>
        /// <param name="back">出库货间存量传递的参数</param>
        public override DataTable GetPTypeStockQty(GetPTypeStockQtyObject back)
        {
            // Rewrites back.lib in place. Every occurrence of one resource string is replaced by
            // another, and the result is enclosed between two copies of the same resource string,
            // so the caller's object holds the wrapped value after the call.
            back.lib = StringResources.GetString(18361) + back.lib.Replace(StringResources.GetString(18350), StringResources.GetString(64599)) + StringResources.GetString(18361);
            //得到有效的sql语句
            string strSql = string.Format(StringResources.GetString(6182618), back.lib, back.KTypeID);
            // The formatted template takes the wrapped lib as its first argument and KTypeID as
            // its second. Only the table at the index given by IntConstants is returned; any other
            // result sets are dropped.
            return DtHelper.GetWebSQLHelper(back.DBname).Query(strSql).Tables[IntConstants.Get(286896)];
        }

        #endregion

        #region 客户品牌应收应付款汇总表

        /// <summary>
        /// 得到客户品牌应收款明细数据
        /// </summary>
        /// <param name="uPback">查询条件</param>
        /// <param name="beforeTotal">期初余额</param>
        /// <param name="count">合计记录</param>
        /// <param name="pageSize">每页记录数</param>
        /// <param name="pageIndex">页数</param>
        /// <returns></returns>
        public override DataTable GetBTypeBrandArApTotalDetail(BTypeBrandYSArApTotalDetail uPback, ref string beforeTotal, ref int count, int pageSize, int pageIndex)
        {

            return new DataTable();
        }

        /// <summary>
        /// 客户品牌应收应付款汇总
        /// </summary>
        /// <param name="uPback">接收手机端传递过来的条件</param>
        /// <param name="pageSize">每页记录数</param>
        /// <param name="pageIndex">页数条件</param>
        /// <param name="SumBeforeTotal">期初应收合计</param>
        /// <param name="SumAddTotal">季度发生额合计</param>
        /// <param name="SumReduceTotal">期末余额合计</param>
        /// <param name="SumTotal">期初应收合计</param>
        /// <param name="count">合计记录条数</param>
        public override DataTable GetBTypeBrandArApTotal(BTypeBrandYSArApSumTotal uPback, ref string SumBeforeTotal, ref string SumAddTotal, ref string SumReduceTotal, ref string SumTotal, ref int count, int pageSize, int pageIndex)
        {

            return new DataTable();
        }

        /// <summary>
        /// 得到客户的应收应付款总账表
        /// </summary>
        /// <param name="uPback">查询条件</param>
        /// <param name="sumBeforeTotal">期初应收合计</param>
        /// <param name="sumAddTotal">本期发生额合计</param>
        /// <param name="sumReduceTotal">本期减少额合计</param>
        /// <param name="sumTotal">期末余额合计</param>
        /// <param name="count">查询条件数</param>
        /// <param name="pageSize">每页记录数</param>
        /// <param name="pageIndex">页数</param>
        /// <returns></returns>
        public override DataTable GetBTypeBrandArApSumTotal(BTypeBrandYSArApSumTotal uPback, ref string sumBeforeTotal, ref string sumAddTotal,
          ref string sumReduceTotal, ref string sumTotal, ref int count, int pageSize, int pageIndex)
        {
            return new DataTable();
        }

        #endregion

        #region 仓位数量汇总表

        /// <summary>
        /// 得到占用统计表
        /// </summary>
        /// <param name="back">查询条件</param>
        /// <param name="pageSize">每面显示的记录数</param>
        /// <param name="pageIndex">页数</param>
        ///  <param name="SumQty">数量合计</param>
        ///  <param name="SumTotal">金额合计</param>
        /// <returns></returns>
        public override DataTable GetStockCargoAreaReport(GetStockCargoAreaReportObject back, int pageSize, int pageIndex, ref string SumQty, ref string SumTotal)
        {
            return new DataTable();
        }

        #endregion

        #region 仓位商品统计表

        /// <summary>
        /// 得到仓位商品统计表
        /// </summary>
        /// <param name="back">查询条件</param>
        public override DataTable GetCargoPTypeReport(GetCargoPTypeReportObject back, int pageSize, int pageIndex, ref string SumQty, ref string SumTotal)
        {
            return new DataTable();
        }


        #endregion

        #region 获取未收款单据汇总
        /// <summary>
        /// 获取未收款单据汇总
        /// </summary>
        /// <param name="model">查询条件</param>
        /// <returns>获取未收款单据汇总</returns>
        public override DataTable GetBTypeWaitBillGatherList(GetBTypeWaitBillGatherListModel model)
        {

            // SearchCol is the outer statement and FMoneyFrom is the inner source it wraps; the
            // other strings are fragments fed into those two. Each starts empty, so a branch that
            // sets nothing leaves its slot blank in the templates.
            string SearchCol = "";

            string YSJKOrderCol = "";

            string FMoneyWhere = "";

            string YSOResultSql = "";

            string FMoneyFrom = "";
            string superBTypeQX = string.Empty;

            // GetLimitTable supplies the permission-limit fragment for this login, using two fixed
            // resource arguments. It becomes the first argument of the inner template.
            YSOResultSql = YSOResultSql + this.GetLimitTable(model.DbName, StringResources.GetString(4292149), StringResources.GetString(6203581), model.LoginID);
            // OperateType picks the order column and the customer-permission fragment. An
            // OperateType that matches neither resource value leaves both empty.
            if (model.OperateType == StringResources.GetString(22588))
            {
                YSJKOrderCol = StringResources.GetString(6203600);
                superBTypeQX = StringResources.GetString(6203621);
            }
            else if (model.OperateType == StringResources.GetString(114708))
            {
                YSJKOrderCol = StringResources.GetString(6203638);
                superBTypeQX = StringResources.GetString(6203649);
            }
            // The money filter is chosen by the same OperateType test as the block above.
            if (model.OperateType == StringResources.GetString(22588))
            {
                FMoneyWhere = FMoneyWhere + StringResources.GetString(6203666);
            }
            else if (model.OperateType == StringResources.GetString(114708))
            {
                FMoneyWhere = FMoneyWhere + StringResources.GetString(6203872);
            }
            // A QueryType equal to the first resource value clears the money filter and overrides
            // whatever OperateType chose, so that query carries no money condition.
            if (model.QueryType == StringResources.GetString(22588))
            {
                FMoneyWhere = "";
            }
            // SearchCol starts as the outer column list, with the chosen order column substituted
            // into its template.
            SearchCol = string.Format(StringResources.GetString(6204111), YSJKOrderCol);
            // The four inner-template arguments go into slots given by IntConstants: the
            // permission limit, SearchKey, the money filter and the customer-permission fragment.
            object[] formatArgs = new object[IntConstants.Get(287396)];
            formatArgs[IntConstants.Get(287400)] = YSOResultSql;
            formatArgs[IntConstants.Get(287404)] = model.SearchKey;
            formatArgs[IntConstants.Get(287408)] = FMoneyWhere;
            formatArgs[IntConstants.Get(287412)] = superBTypeQX;
            FMoneyFrom = string.Format(StringResources.GetString(6207977), formatArgs);
            // Whether the voucher and customer filter is appended depends on VouchId being empty.
            // When VouchId is not empty, it depends on whether SearchBType is empty, compared with
            // a constant. When this branch is taken, VouchId and SearchBType are both
            // dereferenced, so neither may be null.
            if ((string.IsNullOrEmpty(model.VouchId)
                ? IntConstants.Get(287420)
                : ((string.IsNullOrEmpty(model.SearchBType) ? 1 : 0) == IntConstants.Get(287416) ? 1 : 0)) != 0)
            {
                // The filter is the inner source followed by a resource fragment, VouchId with one
                // resource string replaced by another, a second fragment, SearchBType with the
                // same replacement, and a closing fragment, in the slot order given by
                // IntConstants.
                string[] parts = new string[IntConstants.Get(287424)];
                parts[IntConstants.Get(287428)] = FMoneyFrom;
                parts[IntConstants.Get(287432)] = StringResources.GetString(6210783);
                parts[IntConstants.Get(287436)] = model.VouchId.Replace(StringResources.GetString(18350), StringResources.GetString(64599));
                parts[IntConstants.Get(287440)] = StringResources.GetString(6210812);
                parts[IntConstants.Get(287444)] = model.SearchBType.Replace(StringResources.GetString(18350), StringResources.GetString(64599));
                parts[IntConstants.Get(287448)] = StringResources.GetString(18361);
                FMoneyFrom = string.Concat(parts);
            }
            // The row offset is derived from PageIndex through two constants. int.Parse throws on
            // a PageIndex that is null or not an integer, before any query runs.
            int offset = (int.Parse(model.PageIndex) - IntConstants.Get(287452)) * IntConstants.Get(287456);
            // The offset is pasted into the paging template as text, and the template's
            // placeholder receives the full inner source, so the inner query ends up nested inside
            // the paged outer one.
            SearchCol = SearchCol + string.Format(StringResources.GetString(6210847) + offset.ToString() + StringResources.GetString(6212331), FMoneyFrom);
            // A closing resource fragment ends the statement before it is sent.
            SearchCol = SearchCol + StringResources.GetString(6212430);
            // The finished statement runs on model.DbName, and one table, chosen by an
            // IntConstants index, is returned.
            return DtHelper.GetWebSQLHelper(model.DbName).Query(SearchCol).Tables[IntConstants.Get(287460)];
        }
        #endregion

        #region 获取收款单据汇总数据
        /// <summary>
        /// 获取收款单据汇总数据
        /// </summary>
        /// <param name="model">查询条件</param>
        /// <returns>收款单据汇总数据</returns>
        public override DataTable GetBillGatherData(GetBillGatherData model)
        {
            string otherCol = "";

            // One BillType value is mapped to another and written back into model. The caller sees
            // the mapped value, and the test below treats both values the same way.
            if (model.BillType == StringResources.GetString(4355251))
            {
                model.BillType = StringResources.GetString(114708);
            }

            // BillType selects between two templates, and each receives BillType as its only
            // argument through SingleArgFormatter. Any value other than the first resource value
            // takes the second template.
            if (model.BillType == StringResources.GetString(22588))
            {
                otherCol = SingleArgFormatter.Format(StringResources.GetString(6212467), model.BillType);
            }
            else
            {
                otherCol = SingleArgFormatter.Format(StringResources.GetString(6215777), model.BillType);
            }
            // The formatted text passes through ObjectTextFormatter.Format before it runs on
            // model.DbName, and a single table at an IntConstants index is returned.
            return DtHelper.GetWebSQLHelper(model.DbName).Query(ObjectTextFormatter.Format(otherCol)).Tables[IntConstants.Get(287464)];
        }
        #endregion
    }
}
