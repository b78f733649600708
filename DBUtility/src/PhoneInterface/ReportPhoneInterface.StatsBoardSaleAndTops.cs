/*
 * Builds SQL text from StringResources templates and the caller's date strings, runs it against
 * the database named on the model through DtHelper.GetWebSQLHelper, and returns a DataTable or a
 * dictionary that wraps tables and values. The buy trend method runs two queries in sequence: the
 * first only supplies one value, which is returned alongside the second query's table. The sale
 * trend method first runs a scalar query, and its answer picks which clause family the main query
 * uses. The methods share no state, so they can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Holders;

namespace DBUtility.PhoneInterface
{
	partial class ReportPhoneInterface : BasePhoneInterface
	{
		#region 采购
		/// <summary>
		/// 按日分布集采／寄售看板采购走势图
		/// </summary>
		/// <param name="model">门店ID数组，供应商集团ID</param>
		/// <param name="BeginTime">来往或者采购的开始时间</param>
		/// <param name="EndTime">采购或者来往的结束时间</param>
		/// <returns>返回走势数组</returns>
		public override Dictionary<string, Object> GetStatsBoardOfBuyTrendReport(Model.JsonClass.GetStatsBoardOfBuyReportObject model, string BeginTime, string EndTime, string Type)
		{
			string strDataSet = "";
			// datatype keeps this resource default unless the lookup query below returns more rows
			// than the configured threshold; in that case the first cell replaces it.
			string datatype = StringResources.GetString(22585);
			string headname = "";
			string timespanname = "";
			DataTable dtB = new DataTable();
			Dictionary<string, object> resultJsonObject = new Dictionary<string, object>();
			// Type picks one pair of headname and timespanname fragments, and the lookup query and
			// the trend query both use that same pair.
			if (Type == StringResources.GetString(4911699))
			{
				headname = StringResources.GetString(6258952);
				timespanname = StringResources.GetString(6194785);
			}
			else
			{
				headname = StringResources.GetString(6258969);
				timespanname = StringResources.GetString(6194802);
			}
			// string.Concat joins the slots in index order, so each fragment's place in the SQL
			// comes from its IntConstants index and not from the order of these assignments; a
			// slot left unset joins as an empty string.
			string[] pararr = new string[IntConstants.Get(288024)];
			pararr[IntConstants.Get(288028)] = StringResources.GetString(6258998);
			pararr[IntConstants.Get(288032)] = timespanname;
			pararr[IntConstants.Get(288036)] = StringResources.GetString(6259282);
			pararr[IntConstants.Get(288040)] = headname;
			pararr[IntConstants.Get(288044)] = StringResources.GetString(6259536);
			pararr[IntConstants.Get(288048)] = BeginTime;
			pararr[IntConstants.Get(288052)] = StringResources.GetString(6259573);
			pararr[IntConstants.Get(288056)] = EndTime;
			pararr[IntConstants.Get(288060)] = StringResources.GetString(18361);
			strDataSet = string.Concat(pararr);
			// This first result is read only for datatype, and dtB is overwritten by the trend
			// query afterwards.
			dtB = DtHelper.GetWebSQLHelper(model.DBName).Query(strDataSet).Tables[IntConstants.Get(288064)];
			if (dtB.Rows.Count > IntConstants.Get(288068)) {
				datatype = Convert.ToString(dtB.Rows[IntConstants.Get(288072)][IntConstants.Get(288076)]);
			}
			// Only when ProcType matches this resource does the template receive the end time; the
			// other template is formatted with the begin time and the two fragments alone.
			if (model.ProcType == StringResources.GetString(4913330))
			{
				string tempProcName = StringResources.GetString(6259608);
				// string.Format throws FormatException if the template refers to a placeholder
				// beyond this array's length, so the array size and the template have to match.
				object[] tempParaArr = new object[IntConstants.Get(288080)];
				tempParaArr[IntConstants.Get(288084)] = BeginTime;
				tempParaArr[IntConstants.Get(288088)] = EndTime;
				tempParaArr[IntConstants.Get(288092)] = timespanname;
				tempParaArr[IntConstants.Get(288096)] = headname;
				strDataSet = string.Format(tempProcName, tempParaArr);
			}
			else
			{
				strDataSet = string.Format(StringResources.GetString(6261334), BeginTime, timespanname, headname);
			}
			dtB = DtHelper.GetWebSQLHelper(model.DBName).Query(strDataSet).Tables[IntConstants.Get(288100)];
			// The caller receives two entries: datatype as text and the trend table itself.
			resultJsonObject.Add(StringResources.GetString(4556207), datatype);
			resultJsonObject.Add(StringResources.GetString(4916767), dtB);
			return resultJsonObject;
		}
		#endregion

		#region 销售

		/// <summary>
		/// 按日寄售看板寄售走势图
		/// </summary>
		/// <param name="model">门店ID数组，供应商集团ID</param>
		/// <param name="BeginTime">来往或者采购的开始时间</param>
		/// <param name="EndTime">采购或者来往的结束时间</param>
		/// <returns>返回走势数组</returns>
		public override DataTable GetStatsBoardOfSaleReport(Model.JsonClass.GetStatsBoardOfBuyReportObject model, string BeginTime, string EndTime)
		{
			string resultstr = "";
			string timespanname = "";
			StringBuilder pubsb = new StringBuilder();
			// headname starts as one resource value and switches to the other only when the scalar
			// query below, formatted as text, equals it.
			string headname = StringResources.GetString(22588);
			resultstr = StringResources.GetString(6250377);
			if (ObjectTextFormatter.Format(DtHelper.GetWebSQLHelper(model.DBName).GetSingle(resultstr)) == StringResources.GetString(22585))
			{
				headname = StringResources.GetString(22585);
			}

			// The date-range filter is built only when the ProcType emptiness flag, as 1 or 0,
			// equals the configured constant; otherwise timespanname stays empty and appends
			// nothing.
			if ((string.IsNullOrEmpty(model.ProcType) ? 1 : 0) == IntConstants.Get(288104))
			{
				string[] iArr = new string[IntConstants.Get(288108)];
				iArr[IntConstants.Get(288112)] = StringResources.GetString(6258116);
				iArr[IntConstants.Get(288116)] = EndTime;
				iArr[IntConstants.Get(288120)] = StringResources.GetString(6258151);
				iArr[IntConstants.Get(288124)] = BeginTime;
				iArr[IntConstants.Get(288128)] = StringResources.GetString(28787);

				timespanname = string.Concat(iArr);
			}

			// The query is assembled in this order: three fixed parts, then the date filter, then
			// one of two clause families chosen by headname, then a closing part.
			pubsb.Append(StringResources.GetString(6263292));
			pubsb.Append(StringResources.GetString(6263450));
			pubsb.Append(StringResources.GetString(6263756));
			pubsb.Append(StringResources.GetString(6264078) + timespanname);
			if (headname == StringResources.GetString(22585))
			{
				// The begin-time clause is added only for a non-empty ProcType; for example, a
				// null ProcType gives this family's clause with nothing after it.
				pubsb.Append(StringResources.GetString(6264264) + (string.IsNullOrEmpty(model.ProcType) ? "" : (StringResources.GetString(6264444) + BeginTime + StringResources.GetString(18361))));
			}
			else
			{
				pubsb.Append(StringResources.GetString(6264473) + (string.IsNullOrEmpty(model.ProcType) ? "" : (StringResources.GetString(6264693) + BeginTime + StringResources.GetString(18361))));
			}
			pubsb.Append(StringResources.GetString(6264734));

			// Convert.ToString on the StringBuilder yields its accumulated text.
			return DtHelper.GetWebSQLHelper(model.DBName).Query(Convert.ToString(pubsb)).Tables[IntConstants.Get(288132)];
		}

		/// <summary>
		/// 获取集采寄售应收应付汇总，{DataRET:返回当前集采寄售应收应付金额，DataRED:返回上个月同期集采寄售应收应付金额}
		/// </summary>
		/// <param name="model">门店ID数组，供应商集团ID</param>
		public override Dictionary<string, object> GetStatsBoardOfARAPTotalReport(Model.JsonClass.GetStatsBoardOfInstantSumReportsObject model)
		{
			DataSet dstB = new DataSet();
			Dictionary<string, object> resultJsonObject = new Dictionary<string, object>();
			Dictionary<string, object> dataSource = new Dictionary<string, object>();
			Dictionary<string, object> dataSource1 = new Dictionary<string, object>();

			// Every element of the format arguments array is null, and string.Format writes a null
			// argument as an empty string, so each placeholder in the template becomes empty.
			string strcode = string.Format(StringResources.GetString(6264980), new object[IntConstants.Get(288136)]);
			dstB = DtHelper.GetWebSQLHelper(model.DbName).Query(strcode);

			// Both summaries index a first row directly, so each table read here must have at
			// least one row or indexing throws; each summary pairs that first cell, as text, with
			// its whole table.
			dataSource.Add(StringResources.GetString(4556207), Convert.ToString(dstB.Tables[IntConstants.Get(288140)].Rows[IntConstants.Get(288144)][IntConstants.Get(288148)]));
			dataSource.Add(StringResources.GetString(4916767), dstB.Tables[IntConstants.Get(288152)]);
			dataSource1.Add(StringResources.GetString(4556207), Convert.ToString(dstB.Tables[IntConstants.Get(288156)].Rows[IntConstants.Get(288160)][IntConstants.Get(288164)]));
			dataSource1.Add(StringResources.GetString(4916767), dstB.Tables[IntConstants.Get(288168)]);
			// The outer dictionary nests the two summaries under separate keys, so callers read
			// one level deeper than in the trend method.
			resultJsonObject.Add(StringResources.GetString(4920909), dataSource);
			resultJsonObject.Add(StringResources.GetString(4920936), dataSource1);
			return resultJsonObject;
		}


		/// <summary>
		/// 获取及时消费商品分类汇总
		/// </summary>
		/// <param name="model">门店ID数组，供应商集团ID</param>
		/// <returns>返回及时消费按商品分类汇总的表格</returns>
		public override DataTable GetStatsBoardOfBTypeSaleTopReport(Model.JsonClass.GetStatsBoardOfInstantSumReportsObject model, string EndTime)
		{
			// Only the end time reaches this template, and the model contributes nothing but the
			// database name.
			string strWhereSql = string.Format(StringResources.GetString(6266262), EndTime);
			return DtHelper.GetWebSQLHelper(model.DbName).Query(strWhereSql).Tables[IntConstants.Get(288172)];
		}


		/// <param name="model">门店ID数组，供应商集团ID</param>
		/// <returns>返回及时消费按商品分类汇总的表格</returns>
		public override DataTable GetStatsBoardOfPTypeSaleTopReport(Model.JsonClass.GetStatsBoardOfBuyReportObject model, string BeginTime, string EndTime)
		{
			string strWhereSql = "";
			// EndTime fills placeholder {0} and BeginTime fills {1}, so the template's
			// placeholders expect the end date before the begin date.
			strWhereSql = string.Format(StringResources.GetString(6267720), EndTime, BeginTime);
			return DtHelper.GetWebSQLHelper(model.DBName).Query(strWhereSql).Tables[IntConstants.Get(288176)];
		}
		#endregion
	}
}
