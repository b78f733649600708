/*
 * Three report queries for the phone interface, each run against the database that
 * DtHelper.GetWebSQLHelper returns for a name carried on the request. The employee sale/collection
 * report passes seven SqlParameters built from the request to ProcedureTableFiller.Execute. It
 * then sums three figures across the returned rows into ref strings. The stock-quantity and
 * supplier-detail methods instead assemble SQL text from resource fragments and request values,
 * and run it as a query. None of the methods keep state between calls.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Web.Security;
using System.IO;
using System.Data.OleDb;
using Model;
using Newtonsoft.Json;
using DBUtility.PhoneInterface;
using Model.JsonClass;
using Holders;
using JsonClass = Model.JsonClass;

namespace DBUtility.PhoneInterface
{
	public partial class IxreDex_12_0 : BasePhoneInterface
	{
		/// <summary>
		/// Returns the command's table and fills the three ref totals. If the result carries a
		/// certain marker column, a new empty table is returned and the ref totals keep whatever
		/// the caller passed in.
		/// </summary>
		public override DataTable GetEmpSaleCollectionReport(JsonClass.EmpSaleCollectionReportModel escrm, ref string SumSaleTotal, ref string SumCollectionTotal, ref string SumARTotal)
		{
			DataTable dataTable = new DataTable();
			IDataParameter[] parameters = new IDataParameter[IntConstants.Get(326184)];
			parameters[IntConstants.Get(326188)] = new SqlParameter(StringResources.GetString(4787845), escrm.EmpID);
			parameters[IntConstants.Get(326192)] = new SqlParameter(StringResources.GetString(4492261), escrm.DateS);
			parameters[IntConstants.Get(326196)] = new SqlParameter(StringResources.GetString(4492282), escrm.ShopID);
			parameters[IntConstants.Get(326200)] = new SqlParameter(StringResources.GetString(4787862), escrm.ETypeID);
			parameters[IntConstants.Get(326204)] = new SqlParameter(StringResources.GetString(4787881), escrm.PageSize);
			parameters[IntConstants.Get(326208)] = new SqlParameter(StringResources.GetString(4787919), escrm.Remark);
			string flagValue;
			// The flag parameter is an empty string unless IsBalance equals one resource value; in
			// that case a second resource string is sent instead.
			if (!(escrm.IsBalance == StringResources.GetString(22585)))
			{
				flagValue = "";
			}
			else
			{
				flagValue = StringResources.GetString(4739180);
			}
			parameters[IntConstants.Get(326212)] = new SqlParameter(StringResources.GetString(4787940), flagValue);
			dataTable = ProcedureTableFiller.Execute(DtHelper.GetWebSQLHelper(escrm.DbName), StringResources.GetString(4787959), parameters, dataTable);
			decimal arTotal = default(decimal);
			arTotal = 0m;
			decimal collectionTotal = default(decimal);
			collectionTotal = 0m;
			decimal saleTotal = default(decimal);
			saleTotal = 0m;
			// Totals are only accumulated when the row count exceeds a looked-up threshold;
			// otherwise all three stay at decimal zero and are written out as "0".
			if (dataTable.Rows.Count > IntConstants.Get(326216))
			{
				if (dataTable.Columns.Contains(StringResources.GetString(8380049)))
				{
					return new DataTable();
				}
				// For each visited row, the AR column is added to arTotal and the sale column to
				// saleTotal. Two collection columns are added together into collectionTotal, so
				// cells of 30 and 20 add 50. Convert.ToString turns DBNull into an empty string,
				// and decimal.Parse throws on that.
				for (int i = IntConstants.Get(326220); i < dataTable.Rows.Count; i += IntConstants.Get(326224))
				{
					arTotal = arTotal + decimal.Parse(Convert.ToString(dataTable.Rows[i][StringResources.GetString(4788093)]));
					collectionTotal = collectionTotal + (decimal.Parse(Convert.ToString(dataTable.Rows[i][StringResources.GetString(4788055)])) + decimal.Parse(Convert.ToString(dataTable.Rows[i][StringResources.GetString(4788074)])));
					saleTotal = saleTotal + decimal.Parse(Convert.ToString(dataTable.Rows[i][StringResources.GetString(8380058)]));
				}
			}
			// decimal.ToString uses the current culture, so the decimal separator in the totals
			// follows the server's settings.
			SumARTotal = arTotal.ToString();
			SumSaleTotal = saleTotal.ToString();
			SumCollectionTotal = collectionTotal.ToString();
			return dataTable;
		}

		/// <summary>
		/// Builds an optional lib clause, an optional PTypeID clause and a GetMoreLikes clause for
		/// KTypeID. It fills them and a column list into a resource format string, then returns one
		/// table from the query.
		/// </summary>
		public override DataTable GetPTypeStockQty(JsonClass.GetPTypeStockQtyObject back)
		{
			// Replace is called on back.lib, so lib must not be null here. The wrapped value is
			// written back into the request object, so the caller sees the change.
			back.lib = StringResources.GetString(18361) + back.lib.Replace(StringResources.GetString(18350), StringResources.GetString(64599)) + StringResources.GetString(18361);
			string empty = "";
			string arg = string.Empty;
			string value = string.Empty;
			// The emptiness test runs on the already wrapped lib, not on the caller's original
			// string; if it passes, lib appears twice in the clause.
			if ((string.IsNullOrEmpty(back.lib) ? 1 : 0) == IntConstants.Get(326724))
			{
				string[] value2 = new string[IntConstants.Get(326728)];
				value2[IntConstants.Get(326732)] = value;
				value2[IntConstants.Get(326736)] = StringResources.GetString(7698574);
				value2[IntConstants.Get(326740)] = back.lib;
				value2[IntConstants.Get(326744)] = StringResources.GetString(7698619);
				value2[IntConstants.Get(326748)] = back.lib;
				value2[IntConstants.Get(326752)] = StringResources.GetString(7698700);
				value = string.Concat(value2);
			}
			arg = StringResources.GetString(8257920);
			if ((string.IsNullOrEmpty(back.PTypeID) ? 1 : 0) == IntConstants.Get(326756))
			{
				// A PTypeID switches the column list to a second resource value and appends an
				// escaped ID clause after any lib clause.
				arg = StringResources.GetString(8258264);
				value = value + StringResources.GetString(7699589) + EscapeSqlLiteral(back.PTypeID) + StringResources.GetString(28787);
			}
			value = value + this.GetMoreLikes(StringResources.GetString(7701025), back.KTypeID);
			// The format string receives arg as its first argument and the accumulated filter as
			// its second.
			empty = string.Format(StringResources.GetString(8383367), arg, value);
			return DtHelper.GetWebSQLHelper(back.DBname).Query(empty).Tables[IntConstants.Get(326760)];
		}

		/// <summary>
		/// Five values fill a resource SQL template: the escaped begin date, end date and bill
		/// type, a GetBillType fragment, and an optional supplier clause. The text passes through
		/// ObjectTextFormatter.Format before running, and beforeTotal is read from the result.
		/// </summary>
		public override DataTable GetBTypeBrandArApTotalDetail(JsonClass.BTypeBrandYSArApTotalDetail m, ref string beforeTotal, ref int count, int pageSize, int pageIndex)
		{
			DataSet dataSet = new DataSet();
			string empty = string.Empty;
			string value = string.Empty;
			if ((string.IsNullOrEmpty(m.SupplierName) ? 1 : 0) == IntConstants.Get(327544))
			{
				value = StringResources.GetString(8394769) + EscapeSqlLiteral(m.SupplierName) + StringResources.GetString(160663);
			}
			string cmdText = StringResources.GetString(8394828);
			object[] array = new object[IntConstants.Get(327548)];
			array[IntConstants.Get(327552)] = EscapeSqlLiteral(m.BeginDate);
			array[IntConstants.Get(327556)] = EscapeSqlLiteral(m.EndDate);
			array[IntConstants.Get(327560)] = EscapeSqlLiteral(m.BillType);
			array[IntConstants.Get(327564)] = this.GetBillType(StringResources.GetString(24335), StringResources.GetString(8398400));
			array[IntConstants.Get(327568)] = value;
			empty = string.Format(cmdText, array);
			dataSet = DtHelper.GetWebSQLHelper(m.DBName).Query(ObjectTextFormatter.Format(empty));
			// When the checked table has rows, beforeTotal comes from a named column of one row;
			// otherwise it is set to a fixed resource string.
			if (dataSet.Tables[IntConstants.Get(327572)].Rows.Count > IntConstants.Get(327576))
			{
				beforeTotal = Convert.ToString(dataSet.Tables[IntConstants.Get(327580)].Rows[IntConstants.Get(327584)][StringResources.GetString(8398431)]);
			}
			else
			{
				beforeTotal = StringResources.GetString(22585);
			}
			// The table returned is picked by its own looked-up index, separately from the one
			// that supplied beforeTotal.
			return dataSet.Tables[IntConstants.Get(327588)];
		}
	}
}
