/*
 * Builds SQL text from fragments supplied by the view object and the caller's filter arguments,
 * then runs it against the database named by DBName and hands back the rows. Filter clauses are
 * appended only for non-empty arguments, and each argument value first has view.Common.ReplaceOld
 * replaced with ReplaceNew. The paged reports place one filter string into both a count template
 * and a page template, so the count and the page cover the same rows. The count is written to the
 * ref total before the page rows are returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace DBUtility.WEBEditionName
{
    partial class ElvaRex_3 : BaseWEBEditionName
    {
        public override List<string[]> GetBillSaleSelect(string billType, string DBName)
        {
            // The report-item fragment from util1 is spliced between the two select fragments.
            string ReportItems = util1.InitReportItems(this, billType, DBName);

            // The returned list starts with whatever GetHiddenColumn_4 gives, and one entry per
            // query row is appended after it.
            List<string[]> DetailArray = view.Sales.GetHiddenColumn_4();
            String select_sql = view.Sales.GetSelect + ReportItems + view.Sales.GetSelect_1;
            DataTable dt = new Work().Query(DBName).ExecuteQuery(select_sql).Tables[0];
            foreach (DataRow item in dt.Rows)
            {
                // Each row becomes a four-slot array: two null slots, then Fnumber, then
                // Sale_minute.
                string[] strdetail = new string[]{
                        null,
                        null,
                        item["Fnumber"].ToString(),
                         item["Sale_minute"].ToString()
                    };
                DetailArray.Add(strdetail);
            }
            return DetailArray;

        }


        public override DataTable GetAtypeBankList(string DBName)
        {
            // string.Format with no arguments returns the text unchanged, so the stored procedure
            // call is sent as plain command text.
            string sql = string.Format("exec [dbo].[proc_Atype_Bankinfo]");
            DataTable dt = new Work().Query(DBName).ExecuteQuery(sql).Tables[0];
            return dt;
        }


        /// <summary>
        /// Filters are added only for non-empty arguments. Business_ID goes through util.InFilter
        /// with the id separator, and the other IDs are spliced in directly after character
        /// replacement.
        /// </summary>
        public override DataTable GetGraspPayData(string Business_ID, string STypeID,
    string ATypeID, string UserID, int page, int pageSize, ref int total, string DBName, string EditionName)
        {
            #region 条件

            string sqlWhere = "";
            if (!string.IsNullOrEmpty(Business_ID))
            {
                sqlWhere += view.GraspPay.WhereSql_1 + util.InFilter(Business_ID, view.Common.IdSeparator) + view.Common.EndFilter;
            }
            if (!string.IsNullOrEmpty(STypeID))
            {
                sqlWhere += view.GraspPay.WhereSql_2 + STypeID.Replace(view.Common.ReplaceOld, view.Common.ReplaceNew) + view.GraspPay.WhereSql_2End;
            }
            if (!string.IsNullOrEmpty(ATypeID))
            {
                sqlWhere += view.GraspPay.WhereSql_3 + ATypeID.Replace(view.Common.ReplaceOld, view.Common.ReplaceNew) + view.Common.EndValue;
            }
            if (!string.IsNullOrEmpty(UserID))
            {
                sqlWhere += view.GraspPay.WhereSql_4 + UserID.Replace(view.Common.ReplaceOld, view.Common.ReplaceNew) + view.GraspPay.WhereSql_4End;
            }
            #endregion
            // The same sqlWhere fills {0} in both templates. The page template also gets pageSize
            // as {1}, the offset as {2} and EditionName as {3}. For example, page 3 with pageSize
            // 20 gives offset 40.
            string sqlCount = string.Format(view.GraspPay.GetCountSql, sqlWhere);
            // The (int) cast unboxes the scalar, so the count query must return a boxed Int32; a
            // null or another numeric type throws.
            total = (int)new Work().Query(DBName).ExecuteScalar(sqlCount);

            ///----组织查询语句----///
            string sqlPage = string.Format(view.GraspPay.GetPageSql, sqlWhere, pageSize, (page - 1) * pageSize, EditionName);//版本名称
            ///----执行查询----///
            DataTable data = new Work().Query(DBName).ExecuteQuery(sqlPage).Tables[0];

            // Only the first result table is returned.
            return data;
        }
        
        #region 股东对账明细表
        /// <summary>
        /// 股东对账明细表-客服端
        /// </summary>
        public override DataTable GetShareAccountData(string Business_ID, string BeginDate, string EndDate, string ShareUser, string BtypeID, string PayStatus, ref int total, ref DataTable dtSum, int page, int pageSize, string DBName)
        {
            string ReportItems = "";

            if (!string.IsNullOrEmpty(Business_ID))
            {
                // Business_ID is passed through util.NullToStr and then util.OnFilter, not
                // InFilter as in the pay query.
                ReportItems += view.ShareAccounts.WhereSql + util.OnFilter(util.NullToStr(Business_ID), view.Common.IdSeparator) + view.Common.EndFilter;
            }
            // The date range is added only when both bounds are given. A single bound is ignored.
            if (!string.IsNullOrEmpty(BeginDate) && !string.IsNullOrEmpty(EndDate))
            {
                string[] array = new string[] { ReportItems, view.ShareAccounts.WhereSqlPayDate, BeginDate.Replace(view.Common.ReplaceOld, view.Common.ReplaceNew), " and ", EndDate.Replace(view.Common.ReplaceOld, view.Common.ReplaceNew), view.Common.EndFilter };
                ReportItems = string.Concat(array);
            }
            if (!string.IsNullOrEmpty(ShareUser))
            {
                ReportItems += view.ShareAccounts.WhereSqlShareUser + ShareUser.Replace(view.Common.ReplaceOld, view.Common.ReplaceNew) + view.Common.EndValue;
            }
            if (!string.IsNullOrEmpty(BtypeID))
            {
                ReportItems = ReportItems + view.ShareAccounts.WhereSqlBtypeID + BtypeID.Replace(view.Common.ReplaceOld, view.Common.ReplaceNew) + view.ShareAccounts.WhereSqlBtypeID_1;
            }
            if (!string.IsNullOrEmpty(PayStatus))
            {
                // PayStatus must match one of three labels exactly. Any other value adds no status
                // filter.
                if (PayStatus == "已付款")
                {
                    ReportItems = ReportItems + view.ShareAccounts.WhereSqlPayStatus;
                }
                else if (PayStatus == "未付款")
                {
                    ReportItems = ReportItems + view.ShareAccounts.WhereSqlPayStatus0;
                }
                else if (PayStatus == "部分付款")
                {
                    ReportItems = ReportItems + view.ShareAccounts.WhereSqlPayStatus1;
                }
            }
            // Three queries share ReportItems: the count sets total, the sum query fills dtSum,
            // and the list query returns one page at offset (page - 1) * pageSize.
            string sqlCount = string.Format(view.ShareAccounts.GetCountSql, ReportItems);
            total = (int)new Work().Query(DBName).ExecuteScalar(sqlCount);
            string sql = string.Format(view.ShareAccounts.GetSumSql, ReportItems);
            dtSum = new Work().Query(DBName).ExecuteQuery(sql).Tables[0];
            string sqlReport = string.Format(view.ShareAccounts.GetListStockSql, ReportItems, pageSize, (page - 1) * pageSize);
            return new Work().Query(DBName).ExecuteQuery(sqlReport).Tables[0];
        }
        #endregion



        #region 分店调度明细表
        /// <summary>
        /// 分店调度明细表--客户端
        /// </summary>
        public override DataTable GetDetailDispatchPtypeList(string dispatchDate_begin, string dispatchDate_end, string userid, string dispatchState, string dispatchBilltype, ref int total, int page, int pageSize, string DBName)
        {
            DataTable[] dts = new DataTable[4];
            string sql = string.Empty;
            string wheresql = string.Empty;
            DataTable dt_sum = new DataTable();

            if (!string.IsNullOrEmpty(userid))
            {
                // The dispatch filters fill placeholders in the view's WhereSql templates rather
                // than being concatenated onto them.
                wheresql += string.Format(view.DispatchDetail.WhereSql_1, userid.Replace(view.Common.ReplaceOld, view.Common.ReplaceNew));
            }
            if (!string.IsNullOrEmpty(dispatchDate_begin) && !string.IsNullOrEmpty(dispatchDate_end))
            {
                wheresql += string.Format(view.DispatchDetail.WhereSql_2, dispatchDate_begin.Replace(view.Common.ReplaceOld, view.Common.ReplaceNew), dispatchDate_end.Replace(view.Common.ReplaceOld, view.Common.ReplaceNew));
            }

            if (!string.IsNullOrEmpty(dispatchBilltype))
            {
                dispatchBilltype = dispatchBilltype.Replace(view.Common.ReplaceOld, view.Common.ReplaceNew);
                wheresql += string.Format(view.DispatchDetail.WhereSql_3, dispatchBilltype);
            }

            DbContext db = db1.ConStr(DBName);

            try
            {
                // The row range is 1-based and inclusive. For example, page 2 with pageSize 10
                // asks for rows 11 to 20, and wheresql fills {2}.
                sql = string.Format(view.DispatchDetail.GetDetailDispatchList, (page - 1) * pageSize + 1,
                            page * pageSize, wheresql);
                // The initial four-table array is discarded and replaced by whatever tables this
                // call returns.
                dts = db.ExecuteQuery(sql, null, null, null, CommandType.Text);
                if (dts.Count() > 0)
                {
                    // The first cell of the first table is read as the total row count.
                    total = Convert.ToInt32(dts[0].Rows[0][0]);
                    // The second table holds the detail rows that are returned.
                    dt_sum = dts[1];
                }
            }
            finally
            {
                if (db != null)
                {
                    // Runs in finally, so the context is disposed even when the query or the total
                    // conversion throws.
                    db.Dispose();
                }
            }

            // If no tables came back, the result is the empty DataTable created earlier and total
            // keeps its incoming value.
            return dt_sum;
        }
        #endregion
    }
}
