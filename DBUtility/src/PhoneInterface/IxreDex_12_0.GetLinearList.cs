/*
 * Lists inventory document lines for a KTypeID_ in two passes over the same database. The first
 * query, built from the user's saved column layout and filters, returns a row count and sums named
 * SumQty and SumTotal. The second wraps the same inner SQL with a sort expression and runs it
 * paged. The inner SQL in stringBuilder2 is shared by both passes, so it must be fully built
 * before either runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Text;
using Holders;

namespace DBUtility.PhoneInterface
{

		public partial class IxreDex_12_0 : BasePhoneInterface
		{
			public override DataTable GetLinearList(string EditionName, string SortID, string KTypeID_, string PTypeID_, string STypeID_, int j, string UserId, string DbName, int NotZero, ref int count, int pageSize, int pageIndex, ref string SumQty, ref string SumTotal)
			{
				DataTable dataTable = new DataTable();
				StringBuilder stringBuilder = new StringBuilder();
				string columns = "";
				string headColumns = "";
				string propertyClause = "";
				string rx = "";
				// SortID is matched against six fixed labels (time, maker and checker, each
				// ascending or descending). Any other value, including null, falls back to "i.ID
				// desc".
				if (SortID == "时间升序")
				{
					rx = "i.InvDate asc";
				}
				else if (SortID == "时间降序")
				{
					rx = "i.InvDate desc";
				}
				else if (SortID == "制单升序")
				{
					rx = "i.MakePerson asc";
				}
				else if (SortID == "制单降序")
				{
					rx = "i.MakePerson desc";
				}
				else if (SortID == "审核升序")
				{
					rx = "i.CheckPerson asc";
				}
				else if (SortID == "审核降序")
				{
					rx = "i.CheckPerson desc";
				}
				else
				{
					rx = "i.ID desc";
				}
				// Both column lists come from the user's saved layout for form frmRK12: InvDG
				// supplies line columns and InvDGHead supplies header columns.
				columns = this.GetColumnsByEditionName(DbName, "frmRK12", "InvDG", UserId);
				headColumns = this.GetColumnsByEditionName(DbName, "frmRK12", "InvDGHead", UserId);
				// An empty PTypeID_ adds no product clause. A null one is not equal to "", so it
				// enters the branch and passes null into the format, which renders it as empty
				// text.
				if (PTypeID_ != "")
				{
					propertyClause = string.Format(StringResources.GetString(8283030), PTypeID_ == null ? null : PTypeID_.Replace("'", "''"), StringResources.GetString(396578));
				}
				string notZeroClause = string.Empty;
				// Only NotZero == 1 drops lines whose quantity is null or zero; any other value
				// keeps them.
				if (NotZero == 1)
				{
					notZeroClause = "and isnull(id.Qty,0)!=0";
				}
				string text = "";
				StringBuilder stringBuilder2 = new StringBuilder();
				stringBuilder2.Append(string.Format(StringResources.GetString(8283073), columns, StringResources.GetString(8283106)));
				stringBuilder2.Append(StringResources.GetString(8283258));
				string[] tempArray = new string[5];
				tempArray[0] = StringResources.GetString(8283440);
				tempArray[1] = headColumns;
				tempArray[2] = StringResources.GetString(8283551);
				tempArray[3] = KTypeID_ == null ? null : KTypeID_.Replace("'", "''");
				tempArray[4] = StringResources.GetString(8283602);
				stringBuilder2.Append(string.Concat(tempArray));
				stringBuilder2.Append(StringResources.GetString(8283653));
				stringBuilder2.Append(string.Format(StringResources.GetString(8283943), propertyClause, notZeroClause));
				stringBuilder.Append(StringResources.GetString(4606676));
				stringBuilder.Append(StringResources.GetString(4606801));
				// The aggregate query is the stringBuilder prefix followed by the inner SQL, so
				// the two must stay compatible.
				text = stringBuilder.ToString() + stringBuilder2.ToString();
				dataTable = QueryTableFiller.Fill(DtHelper.GetWebSQLHelper(DbName), text, dataTable);
				// Outputs default to 0 and "0" when no row comes back. Otherwise they come from
				// row 0's count, SumQty and SumTotal columns, with empty text mapped to "0".
				// Convert.ToInt32 throws if count is empty.
				count = 0;
				SumQty = "0";
				SumTotal = "0";
				if (dataTable.Rows.Count > 0)
				{
					count = Convert.ToInt32(dataTable.Rows[0]["count"].ToString());
					SumQty = string.IsNullOrEmpty(dataTable.Rows[0]["SumQty"].ToString()) ? "0" : dataTable.Rows[0]["SumQty"].ToString();
					SumTotal = string.IsNullOrEmpty(dataTable.Rows[0]["SumTotal"].ToString()) ? "0" : dataTable.Rows[0]["SumTotal"].ToString();
				}
				stringBuilder = new StringBuilder();
				stringBuilder.Append(StringResources.GetString(8283984));
				stringBuilder.Append(StringResources.GetString(7211417));
				stringBuilder.Append(StringResources.GetString(8284340));
				stringBuilder.Append(StringResources.GetString(8284379));
				stringBuilder.Append(StringResources.GetString(8284585));
				stringBuilder.Append(StringResources.GetString(8284795));
				stringBuilder.Append(StringResources.GetString(8284963));
				stringBuilder.Append(StringResources.GetString(8285201));
				stringBuilder.Append(StringResources.GetString(8285377));
				stringBuilder.Append(StringResources.GetString(8285593));
				stringBuilder.Append(StringResources.GetString(8285662));
				stringBuilder.Append(StringResources.GetString(8285826));
				// The paging template receives the inner SQL as its first argument and the sort
				// expression as its second.
				text = string.Format(stringBuilder.ToString(), stringBuilder2.ToString(), rx);
				// Paging options are passed by key to ExecuteSqlForDataTable, together with the
				// dataTable from the aggregate pass.
				Dictionary<string, object> dictionary = new Dictionary<string, object>();
				dictionary.Add("isPager", true);
				dictionary.Add("pageIndex", pageIndex);
				dictionary.Add("pageSize", pageSize);
				return DtHelper.GetWebSQLHelper(DbName).ExecuteSqlForDataTable(text, dataTable, dictionary);
			}
		}

}
