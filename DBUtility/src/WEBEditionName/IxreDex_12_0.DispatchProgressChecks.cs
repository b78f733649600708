/*
 * Reads dispatch-related data from the database named by the caller. It offers a paged bill lookup
 * by code, a paged dispatch percentage list, and two checks for uncompleted dispatch bills. Each
 * method opens its own DbContext, builds SQL from stored templates plus optional filter fragments,
 * and disposes the context on exit. The paged methods expect the batch to return a count table
 * followed by a row table.
 */
using System;
using System.Data;
using System.Linq;
using Model;
using DBUtility;
using Holders;

namespace DBUtility.WEBEditionName
{
	/// <summary>
	/// 数据访问：IxreDex_12_0
	/// </summary>
	public partial class IxreDex_12_0 : BaseWEBEditionName
	{
		public override DataTable GetQuariMexBillByBillCode(string BillCode, ref int Total, int Page, int PageSize, string DBName)
		{
			string wheresql = "";
			if (!string.IsNullOrEmpty(BillCode))
			{
				wheresql += StringResources.GetString(1314407);
			}
			// The parameter is built even when BillCode is empty, so it then holds only the stored
			// prefix; the filter that would use it is simply not added.
			object param = new { BillCode = StringResources.GetString(139251) + BillCode };

			using (DbContext dbcontext = DataBaseConfig.CreateContext(DBName))
			{
				// Row bounds are inclusive and 1-based: page 3 with size 20 gives rows 41 to 60.
				string pagingSql = string.Format(StringResources.GetString(3808301), (Page - 1) * PageSize + 1, Page * PageSize, wheresql);
				DataTable[] tmp_rt = dbcontext.ExecuteDataTables(pagingSql, param, null, null, CommandType.Text);
				// With fewer than two tables, Total keeps its incoming value and an empty table is
				// returned.
				if (tmp_rt.Count() > 1)
				{
					// The total is the first cell of the count table, which must contain at least
					// one row.
					Total = Convert.ToInt32(tmp_rt[0].Rows[0][0]);
					return tmp_rt[1];
				}
				return Utils.GetNewDataTable();
			}
		}

		/// <summary>
		/// 获取派单情况（拆分，快递，配送，流程）
		/// </summary>
		/// <param name="dispatchDate_Begin">派单日期始</param>
		/// <param name="dispatchDate_End">派单日期止</param>
		/// <param name="dispatchUserID">派单人ID</param>
		/// <param name="page">当前页</param>
		/// <param name="pageSize">页大小</param>
		/// <param name="total">记录总数</param>
		/// <returns></returns>
		public override DataTable GetDispatchPercentageList(string dispatchDate_Begin, string dispatchDate_End, string dispatchUserID, int page, int pageSize, string dBName, ref int total)
		{
			string wheresql = string.Empty;
			string pagingSql = string.Empty;
			DataTable rt = Utils.GetNewDataTable();
			DataTable[] tmp_rt = Utils.GetNewDataTableArray(1);
			string orderby = string.Empty;//排序方式
			// Formatted with no arguments, so the stored ordering text is used as it is.
			string strorderby = string.Format(StringResources.GetString(2307550));

			if (!string.IsNullOrEmpty(dispatchUserID))//派单人
			{
				wheresql += " and b.DispatchUser=@DispatchUser";
			}

			// The date range is applied only when both bounds are given; a single bound is
			// ignored.
			if ((!string.IsNullOrEmpty(dispatchDate_Begin)) && (!string.IsNullOrEmpty(dispatchDate_End)))// 派单日期区间范围
			{
				wheresql += " and B.DispatchDate BETWEEN @DispatchDateBegin AND @DispatchDateEnd ";
			}
			// All three values are always bound, even when their filters were not appended.
			object param = new { DispatchUser = dispatchUserID, DispatchDateBegin = dispatchDate_Begin, DispatchDateEnd = dispatchDate_End };


			using (  DbContext dbcontext = DataBaseConfig.CreateContext(dBName))
			{
				//获取记录数
				pagingSql = string.Format(StringResources.GetString(3817853), (page - 1) * pageSize + 1, page * pageSize, wheresql, strorderby);

				tmp_rt = dbcontext.ExecuteDataTables(pagingSql, param, null, null, CommandType.Text);
				// If the batch does not return both tables, the caller gets the empty table and
				// total is left unchanged.
				if ((tmp_rt.Count() > 1))
				{
					total = Convert.ToInt32(tmp_rt[0].Rows[0][0]);
					rt = tmp_rt[1];
				}
			}
			return rt;
		}

		public override bool JudgeHaveUnComDispatchBill(string DispatchMode, string DBName)
		{
			using (DbContext dbcontext = DataBaseConfig.CreateContext(DBName))
			{
				int count = 0;
				string sql = string.Format(StringResources.GetString(3826067));
				// Any positive count means at least one uncompleted bill exists; zero means none.
				count = DapperExtensions.ExecuteSingle<int>(dbcontext, 0, sql, null, null, null, CommandType.Text);
				if (count > 0)
				{
					return true;
				}
				return false;
			}
		}

		public override bool JudgeHaveUnComDispatchBillForWorkflow(string WorkflowID, string DispatchMode, string DBName)
		{
			using (DbContext dbcontext = DataBaseConfig.CreateContext(DBName))
			{
				string firstFilter = "";
				string secondFilter = "";
				// Each known workflow ID selects a pair of filter fragments, and the last three
				// IDs share the same second fragment. Any other ID leaves both filters empty, so
				// the query runs without a workflow restriction.
				if (WorkflowID == StringResources.GetString(1337590))
				{
					firstFilter += StringResources.GetString(1337625);
					secondFilter += StringResources.GetString(1337625);
				}
				else if (WorkflowID == StringResources.GetString(1337672))
				{
					firstFilter += StringResources.GetString(1337693);
					secondFilter += StringResources.GetString(1337693);
				}
				else if (WorkflowID == StringResources.GetString(1337740))
				{
					firstFilter += StringResources.GetString(1337763);
					secondFilter += StringResources.GetString(1337810);
				}
				else if (WorkflowID == StringResources.GetString(1337863))
				{
					firstFilter += StringResources.GetString(1337896);
					secondFilter += StringResources.GetString(1337810);
				}
				else if (WorkflowID == StringResources.GetString(1337943))
				{
					firstFilter += StringResources.GetString(1337966);
					secondFilter += StringResources.GetString(1337810);
				}
				// The first and second filters fill the template's two placeholders in that order.
				string sql = string.Format(StringResources.GetString(2325230), firstFilter, secondFilter);
				int count = DapperExtensions.ExecuteSingle<int>(dbcontext, 0, sql, null, null, null, CommandType.Text);
				if (count > 0)
				{
					return true;
				}
				return false;
			}
		}
	}
}
