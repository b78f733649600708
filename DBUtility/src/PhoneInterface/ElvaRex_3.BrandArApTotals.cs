/*
 * Runs brand receivable/payable summaries and a task-schedule report through
 * DtHelper.GetWebSQLHelper. The summary methods build a shared selection from GetTableColumWhere
 * and the date range. They nest it into grouped, detail or total templates, return the opening and
 * running totals through ref parameters, and return the detail rows as the table.
 * GetTaskScheduleReport builds a template from resource texts, task columns and a login-based
 * limit table, then formats it with six arguments.
 */
using System.Collections.Generic;
using System.Data;
using Holders;
using Model.JsonClass;
using System;

namespace DBUtility.PhoneInterface
{
    public partial class ElvaRex_3 : BasePhoneInterface
    {
        public override DataTable GetBTypeBrandArApTotal(BTypeBrandYSArApSumTotal uPback, ref string SumBeforeTotal, ref string SumAddTotal, ref string SumReduceTotal, ref string SumTotal, ref int count, int pageSize, int pageIndex)
        {
            string strWhe = StringResources.GetString(5238321) + uPback.BillCategory + StringResources.GetString(160663);
            // IsNullOrEmpty becomes 1 for empty and 0 otherwise. The filter is appended only when
            // that number equals IntConstants.Get(313160).
            if ((string.IsNullOrEmpty(uPback.BTypeFilter) ? 1 : 0) == IntConstants.Get(313160))
            {
                strWhe = strWhe + StringResources.GetString(5238405) + uPback.BTypeFilter + StringResources.GetString(18361);
            }
            // The table expression is concatenated into the template before formatting, so braces
            // inside it would be read as format items.
            string sqlTable = this.GetTableColumWhere(uPback.DBName, StringResources.GetString(25367), StringResources.GetString(5197040), StringResources.GetString(5197051), StringResources.GetString(5197051));
            // In the joined template, EndDate fills {0} and the where fragment fills {1}.
            string sqlArSel = string.Format(StringResources.GetString(7498126) + sqlTable + StringResources.GetString(7498964), uPback.EndDate, strWhe);
            // The selection is nested in the grouped query as {0}, with BeginDate as {1}. The
            // detail query below takes both dates.
            string sqlGroup = string.Format(StringResources.GetString(5270398), sqlArSel, uPback.BeginDate);
            string sqlDetail = string.Format(StringResources.GetString(5271354), sqlArSel, uPback.BeginDate, uPback.EndDate);
            string sqlOrder = string.Empty;
            // An order fragment is added only when BType matches this resource value. Otherwise an
            // empty string fills that slot.
            if (uPback.BType == StringResources.GetString(22588))
            {
                sqlOrder = StringResources.GetString(5223138);
            }
            string sqlStatement = string.Format(StringResources.GetString(5272404), sqlGroup, sqlDetail, sqlOrder);
            // The totals query wraps the whole statement, so the sums cover the same rows that are
            // returned.
            string sqlTotal = string.Format(StringResources.GetString(7524864), sqlStatement);
            DataTable dtTotal = new DataTable();
            dtTotal = DtHelper.GetWebSQLHelper(uPback.DBName).Query(sqlTotal).Tables[IntConstants.Get(313164)];
            // The four sums are read from one row of the totals table. Convert.ToString turns a
            // database null into an empty string.
            SumBeforeTotal = Convert.ToString(dtTotal.Rows[IntConstants.Get(313168)][StringResources.GetString(5225185)]);
            SumAddTotal = Convert.ToString(dtTotal.Rows[IntConstants.Get(313172)][StringResources.GetString(5225214)]);
            SumReduceTotal = Convert.ToString(dtTotal.Rows[IntConstants.Get(313176)][StringResources.GetString(5225237)]);
            SumTotal = Convert.ToString(dtTotal.Rows[IntConstants.Get(313180)][StringResources.GetString(4556207)]);
            Dictionary<string, object> p = new Dictionary<string, object>();
            p.Add(StringResources.GetString(28677), IntConstants.Get(313184) != 0);
            p.Add(StringResources.GetString(28702), pageIndex);
            p.Add(StringResources.GetString(28723), pageSize);
            sqlStatement = StringResources.GetString(5274754) + sqlStatement;
            // The returned rows come from the statement with a resource prefix, passed through
            // ObjectTextFormatter.Format.
            return DtHelper.GetWebSQLHelper(uPback.DBName).Query(ObjectTextFormatter.Format(sqlStatement)).Tables[IntConstants.Get(313188)];
        }

        public override DataTable GetBTypeBrandArApTotalDetail(BTypeBrandYSArApTotalDetail uPback, ref string beforeTotal, ref int count, int pageSize, int pageIndex)
		{
            DataTable dtTotal = new DataTable();
            // Same shape as the summary method, but the filter uses BillType and SupplierName.
            string strWhe = StringResources.GetString(5238321) + uPback.BillType + StringResources.GetString(160663);
            if ((string.IsNullOrEmpty(uPback.SupplierName) ? 1 : 0) == IntConstants.Get(313192))
            {
                strWhe = strWhe + StringResources.GetString(5238405) + uPback.SupplierName + StringResources.GetString(18361);
            }
            string sqlTable = this.GetTableColumWhere(uPback.DBName, StringResources.GetString(25367), StringResources.GetString(5197040), StringResources.GetString(5197051), StringResources.GetString(5197051));
            string sqlArSel = string.Format(StringResources.GetString(7525340) + sqlTable + StringResources.GetString(7498964), uPback.EndDate, strWhe);
            string sqlTotal = string.Format(StringResources.GetString(7526200), sqlArSel, uPback.BeginDate);
            string sqlDetail = string.Format(StringResources.GetString(5266170), sqlArSel, uPback.BeginDate, uPback.EndDate);
            // The detail query is nested into an ordering template, and that is what the method
            // returns.
            string strSqlOrderBrd = string.Format(StringResources.GetString(7526984), sqlDetail);
            dtTotal = DtHelper.GetWebSQLHelper(uPback.DBName).Query(sqlTotal).Tables[IntConstants.Get(313196)];
            // The opening total is read by column position, taken from IntConstants, not by column
            // name.
            beforeTotal = Convert.ToString(dtTotal.Rows[IntConstants.Get(313200)][IntConstants.Get(313204)]);
			Dictionary<string, object> p = new Dictionary<string, object>();
            p.Add(StringResources.GetString(28677), IntConstants.Get(313208) != 0);
            p.Add(StringResources.GetString(28702), pageIndex);
            p.Add(StringResources.GetString(28723), pageSize);
			return DtHelper.GetWebSQLHelper(uPback.DBName).Query(strSqlOrderBrd).Tables[IntConstants.Get(313212)];
		}

		public override DataTable GetTaskScheduleReport(GetTaskScheduleReportObject back, string begindate, string enddate)
		{
			string strSql = string.Empty;
			string strGro = "";
			// strGro gets a value only when CheckType matches. typeid chooses which of two
			// resource texts is used; otherwise strGro stays empty.
			if (back.typeid == StringResources.GetString(22585))
			{
				if (back.CheckType == StringResources.GetString(4738987))
				{
					strGro = StringResources.GetString(5309127);
				}
			}
			else
			{
				if (back.CheckType == StringResources.GetString(4738987))
				{
					strGro = StringResources.GetString(5309200);
				}
			}
			string sqlArOrderNum = StringResources.GetString(35630);
			// The limit SQL built from the login ID is appended to a resource prefix and later
			// placed inside the template.
			sqlArOrderNum = sqlArOrderNum + this.GetLimitTable(back.DbName, StringResources.GetString(4292149), StringResources.GetString(5309271), back.LoginID);
			string[] sqlBefodd = new string[IntConstants.Get(313216)];
			sqlBefodd[IntConstants.Get(313220)] = StringResources.GetString(6292281);
			// Three task-column expressions, from the brand, branch and type, are concatenated
			// into the template before formatting. Their braces would therefore act as format
			// items.
			sqlBefodd[IntConstants.Get(313224)] = this.GetTaskColumn(back.BrandID, back.BranchCode, back.typeid, StringResources.GetString(18500));
			sqlBefodd[IntConstants.Get(313228)] = StringResources.GetString(5310201);
			sqlBefodd[IntConstants.Get(313232)] = this.GetTaskColumn(back.BrandID, back.BranchCode, back.typeid, StringResources.GetString(18509));
			sqlBefodd[IntConstants.Get(313236)] = StringResources.GetString(5310523);
			sqlBefodd[IntConstants.Get(313240)] = this.GetTaskColumn(back.BrandID, back.BranchCode, back.typeid, StringResources.GetString(18509));
			sqlBefodd[IntConstants.Get(313244)] = StringResources.GetString(7529318);
			sqlBefodd[IntConstants.Get(313248)] = sqlArOrderNum;
			sqlBefodd[IntConstants.Get(313252)] = StringResources.GetString(7535190);
			string sqlTemplate = string.Concat(sqlBefodd);
			object[] sqlArgs = new object[IntConstants.Get(313256)];
			// The five user values pass through EscapeSql. strGro is a resource text and is
			// inserted as it is.
			sqlArgs[IntConstants.Get(313260)] = EscapeSql(back.BrandID);
			sqlArgs[IntConstants.Get(313264)] = EscapeSql(begindate);
			sqlArgs[IntConstants.Get(313268)] = EscapeSql(enddate);
			sqlArgs[IntConstants.Get(313272)] = EscapeSql(back.typeid);
			sqlArgs[IntConstants.Get(313276)] = EscapeSql(back.BranchCode);
			sqlArgs[IntConstants.Get(313280)] = strGro;
			strSql = string.Format(sqlTemplate, sqlArgs);
			return DtHelper.GetWebSQLHelper(back.DbName).Query(strSql).Tables[IntConstants.Get(313284)];
		}
    }
}
