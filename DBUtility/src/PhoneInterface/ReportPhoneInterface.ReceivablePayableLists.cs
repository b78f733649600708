/*
 * Builds payable and receivable balance and statement queries for the phone reports by filling SQL
 * templates from StringResources with dates, partner IDs and an opening balance. The queries run
 * through DbContext or SqlHelper. GetPayableList and GetReceivableList first call
 * GetPayableSurplus for the opening balance, hand it back through the ref argument and embed it in
 * the statement SQL. GetCMyingfu makes two lookups first, and the returned flag picks its
 * template. GetCmyingshou assembles its query piece by piece, and judge decides which date and
 * partner pieces are spliced in.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;
using Dapper;
using Model;
using Model.JsonClass;
using Holders;

namespace DBUtility.PhoneInterface
{
    internal partial class ReportPhoneInterface : BasePhoneInterface
    {

        /// <summary>
        /// 应付账款余额
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="starttime"></param>
        /// <param name="endtime"></param>
        /// <param name="BTypeID_"></param>
        /// <param name="judge"></param>
        /// <param name="LoginID"></param>
        /// <returns></returns>
        public DataTable GetCMyingfu(string DbName, string starttime, string endtime, string BTypeID_, string judge, string LoginID)
        {
            DataTable dtCMyingfu = new DataTable();
            string sql = string.Empty;
            string Modular = string.Empty;
            // The context is built from the shared connection string plus DbName and released in
            // the finally block, so it is disposed whether the lookups and query succeed or throw.
            // With no catch, any error still reaches the caller.
            DbContext CN = new DbContext(SysBaseService.ConnectionString, DbName);
            try
            {
                // LoginID is concatenated into the lookup text. The single value it returns is
                // kept as Modular and used only when the flag below is not "1".
                string sql1 = StringResources.GetString(5957000) + LoginID + StringResources.GetString(5957117);
                Modular = CN.ExecuteSingle<string>(string.Empty, sql1, null, null, null, CommandType.Text);
                string sql4 = string.Format(StringResources.GetString(5957182));
                string flag1 = CN.ExecuteSingle<string>(string.Empty, sql4, null, null, null, CommandType.Text);
                // Only the exact text "1" selects the first template, which takes three arguments.
                // Any other value, including null, selects the second, which also receives Modular
                // as its fourth argument.
                if (flag1 == "1")
                {
                    sql = string.Format(StringResources.GetString(5957376), BTypeID_, starttime, endtime);
                }
                else
                {
                    sql = string.Format(StringResources.GetString(5957914), BTypeID_, starttime, endtime, Modular);
                }

                dtCMyingfu = CN.Query(sql).ToDataTable();

            }
            finally { CN.Dispose(); }
            return dtCMyingfu;
        }

        /// <summary>
        /// 应付账款对账单
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public override DataTable GetPayableList(GetReceivableListReportRootObject model, ref decimal beforedata)
        {
            DataTable dt = new DataTable();
            decimal tempbeforedata = 0;
            //获取期初应收款
            DataTable dtbefore = this.GetPayableSurplus(model.DbName, model.starttime, model.endtime, model.BTypeIDs, "1", model.ETypeIDs);
            // beforedata is always overwritten. It stays 0 unless the surplus table has a row
            // whose status column equals the expected resource value, in which case the amount
            // column is parsed as a decimal.
            if (dtbefore.Rows.Count > 0)
            {
                if (dtbefore.Rows[0][StringResources.GetString(878738)].ToString() == StringResources.GetString(5958430))
                {
                    tempbeforedata = Convert.ToDecimal(dtbefore.Rows[0][StringResources.GetString(5958439)].ToString());
                }
            }

            beforedata = tempbeforedata;

            // The opening balance goes into the SQL as text, so 1500.25 appears in the statement
            // as 1500.25, while the dates and partner IDs fill the template's placeholders.
            string sql = string.Format(StringResources.GetString(5958454) + beforedata.ToString() + StringResources.GetString(5958608), model.starttime, model.endtime, model.BTypeIDs);
            return new SqlHelper().Open(model.DbName).FillDataTable(sql, dt);
        }
        /// <summary>
        /// 应收账款明细账查询 线下
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="starttime"></param>
        /// <param name="endtime"></param>
        /// <param name="BTypeID_"></param>
        /// <param name="judge"></param>
        /// <returns></returns>
        public DataTable GetCmyingshou(string DbName, string starttime, string endtime, string BTypeID_, string judge)
        {
            DataTable dtCMyingshou = new DataTable();
            StringBuilder sb = new StringBuilder();
            string tstarttime = "";
            string ttypeidspare = "";
            string tendtime = "";
            // judge "0" builds one date filter from starttime to endtime. judge "1" instead sets
            // an extra leading piece, a start-date-only piece and a trailing piece that repeats
            // BTypeID_. Any other value leaves all three empty, so no date filter is added.
            if (judge == "0")
            {
                tstarttime = StringResources.GetString(5962764) + starttime + StringResources.GetString(5962777) + endtime + StringResources.GetString(5962818);
            }
            else if (judge == "1")
            {
                ttypeidspare = StringResources.GetString(5962849);
                tstarttime = StringResources.GetString(5962979) + starttime + StringResources.GetString(5963026);
                tendtime = StringResources.GetString(5963051) + BTypeID_ + StringResources.GetString(5963189);
            }
            // The leading piece goes into the first segment, the date piece follows the BTypeID_
            // clause and the trailing piece closes the statement, so the pieces must stay in this
            // order.
            sb.Append(StringResources.GetString(35630) + ttypeidspare + StringResources.GetString(5963238));
            sb.Append(StringResources.GetString(5963726));
            sb.Append(StringResources.GetString(5963807));
            sb.Append(StringResources.GetString(5963886));
            sb.Append(StringResources.GetString(5963961));
            sb.Append(StringResources.GetString(5964042));
            sb.Append(StringResources.GetString(5964254));
            sb.Append(StringResources.GetString(5964412));
            sb.Append(StringResources.GetString(5964439));
            sb.Append(StringResources.GetString(5964595));
            sb.Append(StringResources.GetString(5964640));
            sb.Append(StringResources.GetString(5964677));
            sb.Append(StringResources.GetString(5964728));
            sb.Append(StringResources.GetString(5964845));
            sb.Append(StringResources.GetString(5964904));
            sb.Append(StringResources.GetString(5964919) + BTypeID_ + StringResources.GetString(396578));
            sb.Append(StringResources.GetString(5964958) + tstarttime);
            sb.Append(StringResources.GetString(5964969));
            sb.Append(StringResources.GetString(5965014));
            sb.Append(StringResources.GetString(5965051));
            sb.Append(StringResources.GetString(5965114));
            sb.Append(StringResources.GetString(5965153));
            sb.Append(StringResources.GetString(5965222));
            sb.Append(StringResources.GetString(838386) + tendtime);
            return new SqlHelper().Open(DbName).FillDataTable(sb.ToString(), dtCMyingshou);
        }
        /// <summary>
        /// 应收账款对账单
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public override DataTable GetReceivableList(GetReceivableListReportRootObject model, ref decimal beforedata)
        {
            string sqlwhere = string.Empty;
            string tstarttime = string.Empty;
            //获取期初应收款
            DataTable dtbefore = this.GetPayableSurplus(model.DbName, model.starttime, model.endtime, model.BTypeIDs, "1");
            if (dtbefore.Rows.Count > 0)
            {
                if (dtbefore.Rows[0][0].ToString() != "")
                {
                    beforedata = Convert.ToDecimal(dtbefore.Rows[0][0].ToString());
                }
            }

            // The date range and BTypeIDs are joined into one filter text, which fills the
            // template together with the opening balance.
            tstarttime = tstarttime + StringResources.GetString(5965237) + model.starttime + StringResources.GetString(5965268) + model.endtime + StringResources.GetString(28787);
            tstarttime = tstarttime + StringResources.GetString(5965301) + model.BTypeIDs + StringResources.GetString(4606665);
            sqlwhere = string.Format(StringResources.GetString(5965384), beforedata, tstarttime);
            return new SqlHelper().Open(model.DbName).Query(sqlwhere).ToList().ToDataTable(IntConstants.Get(280664));
        }
    }
}
