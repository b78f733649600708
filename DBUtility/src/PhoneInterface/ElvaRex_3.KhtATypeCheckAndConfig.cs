/*
 * Runs three read-only lookups against the company database selected by FUCompanyID.
 * KHTGetAPARCheckBillDataOfATypeBill runs two queries filled with UName. The first supplies nine
 * scalar fields from one row, and the second reads from a table resolved by GetTableName and is
 * returned whole next to those fields. KHTPTypeSerialTrace returns the result of a single query
 * filled with the serial number. KHTGraspConfig runs a configuration query through a DbContext
 * that it disposes once the query finishes or fails.
 */
using Model.GetAPARStrModel;
using Model.UserMgtClassModel;
using System.Collections.Generic;
using System.Data;
using System;
namespace DBUtility.PhoneInterface
{
	public partial class ElvaRex_3 : BasePhoneInterface
	{
		public override Dictionary<string, object> KHTGetAPARCheckBillDataOfATypeBill(KHTGetAPARCheckBillDataOfATypeBill Model, ref string ResCode, ref string ResMessage)
		{
			Dictionary<string, object> dictionary = new Dictionary<string, object>();
			string text = "";
			// The table name depends on the company and the A-type bill number, and it is inserted
			// between two text pieces of the second query, so the detail rows come from whichever
			// table GetTableName picks.
			text = this.GetTableName(Model.FUCompanyID, Holders.StringResources.GetString(119713), Model.BillNoOfAType);
			// UName fills the single placeholder of each query text through SingleArgFormatter.
			string text2 = Holders.SingleArgFormatter.Format(Holders.StringResources.GetString(5385405), Model.UName);
			DataTable dataTable = Holders.DtHelper.GetWebSQLHelper(Model.FUCompanyID).Query(text2).Tables[Holders.IntConstants.Get(314224)];
			text2 = Holders.SingleArgFormatter.Format(Holders.StringResources.GetString(5386729) + text + Holders.StringResources.GetString(5387077), Model.UName);
			DataTable dataTable2 = Holders.DtHelper.GetWebSQLHelper(Model.FUCompanyID).Query(text2).Tables[Holders.IntConstants.Get(314228)];
			// Every field is read from the row at a constant index, and Convert.ToString turns a
			// DBNull cell into "". A result with fewer rows than that index makes the row indexer
			// throw.
			dictionary.Add(Holders.StringResources.GetString(5381777), Convert.ToString(dataTable.Rows[Holders.IntConstants.Get(314232)][Holders.StringResources.GetString(5381777)]));
			dictionary.Add(Holders.StringResources.GetString(1314375), Convert.ToString(dataTable.Rows[Holders.IntConstants.Get(314236)][Holders.StringResources.GetString(1314375)]));
			dictionary.Add(Holders.StringResources.GetString(119713), Convert.ToString(dataTable.Rows[Holders.IntConstants.Get(314240)][Holders.StringResources.GetString(119713)]));
			dictionary.Add(Holders.StringResources.GetString(1522254), Convert.ToString(dataTable.Rows[Holders.IntConstants.Get(314244)][Holders.StringResources.GetString(1522254)]));
			dictionary.Add(Holders.StringResources.GetString(119743), Convert.ToString(dataTable.Rows[Holders.IntConstants.Get(314248)][Holders.StringResources.GetString(119743)]));
			dictionary.Add(Holders.StringResources.GetString(5381871), Convert.ToString(dataTable.Rows[Holders.IntConstants.Get(314252)][Holders.StringResources.GetString(5381871)]));
			dictionary.Add(Holders.StringResources.GetString(5381892), Convert.ToString(dataTable.Rows[Holders.IntConstants.Get(314256)][Holders.StringResources.GetString(5381892)]));
			dictionary.Add(Holders.StringResources.GetString(4440836), Convert.ToString(dataTable.Rows[Holders.IntConstants.Get(314260)][Holders.StringResources.GetString(4440836)]));
			dictionary.Add(Holders.StringResources.GetString(359048), Convert.ToString(dataTable.Rows[Holders.IntConstants.Get(314264)][Holders.StringResources.GetString(359048)]));
			// The whole second result table goes into the dictionary under one key, alongside the
			// scalar fields.
			dictionary.Add(Holders.StringResources.GetString(4916767), dataTable2);
			return dictionary;
		}
		public override DataTable KHTPTypeSerialTrace(KHTPTypeSerialTrace Model, ref string ResCode, ref string ResMessage)
		{
			string text = Holders.SingleArgFormatter.Format(Holders.StringResources.GetString(5387399), Model.SerialNo);
			return Holders.DtHelper.GetWebSQLHelper(Model.FUCompanyID).Query(text).Tables[Holders.IntConstants.Get(314268)];
		}
		public override DataTable KHTGraspConfig(KHTGetSysConfigModel Model, ref string ResCode, ref string ResMessage)
		{
			DataTable dataTable = new DataTable();
			// Every element of the new argument array is null, so any placeholders in the text are
			// filled with empty strings.
			string codeValue = string.Format(Holders.StringResources.GetString(5389999), new object[Holders.IntConstants.Get(314272)]);
			DbContext dbContext = DbConnectionProvider.Default.Create(Model.FUCompanyID);
			int? num = null;
			try
			{
				string sql = Holders.ObjectTextFormatter.Format(codeValue);
				num = null;
				// Parameters and the nullable value are passed as null, and the command type is
				// cast from a constant.
				dataTable = Holders.DataTableQueryRunner.Query(dbContext, sql, null, null, num, (CommandType)Holders.IntConstants.Get(314276));
			}
			finally
			{
				// The finally block disposes the context whether the query returns or throws, and
				// an exception still propagates to the caller.
				if (dbContext != null)
				{
					dbContext.Dispose();
				}
			}
			return dataTable;
		}
	}
}
