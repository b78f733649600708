/*
 * Builds statistics-board SQL from StringResources texts and IntConstants indexes, runs it with
 * DtHelper.GetWebSQLHelper on the request's database and returns the resulting tables.
 * GetStatsBoardOfInstantSumReports first asks GetLimitTable for four condition fragments tied to
 * the LoginID, splices them into one batch and returns four of its result tables under
 * resource-string keys. GetStatsBoardOfBuyReport and GetStatsBoardOfBuyTrendReport put the
 * caller's BeginTime and EndTime into the text directly; the trend method runs two queries, the
 * first only to read MaxIndex.
 */
using Holders;
using Model.JsonClass;
using System.Collections.Generic;
using System.Data;
using System.Text;
namespace DBUtility.PhoneInterface
{
	public partial class IxreDex_12_0 : BasePhoneInterface
	{
		public override Dictionary<string, object> GetStatsBoardOfInstantSumReports(GetStatsBoardOfInstantSumReportsObject model)
		{
			string strWhereSub = "";
			string strWhereSubZ = "";
			string strWhereSubZT = "";
			string strWhereSubZT_ = "";
			DataSet dsInstantSum = new DataSet();
			StringBuilder strLogbuilder = new StringBuilder();
			Dictionary<string, object> Result = new Dictionary<string, object>();
			// Each GetLimitTable call uses the same database and LoginID with a different pair of
			// resource strings; strWhereSub and strWhereSubZ are each reused in three fragments of
			// the batch below, the other two once each.
			strWhereSub = this.GetLimitTable(model.DbName, StringResources.GetString(4440967), StringResources.GetString(6250339), model.LoginID);
			strWhereSubZ = this.GetLimitTable(model.DbName, StringResources.GetString(4292325), StringResources.GetString(8228394), model.LoginID);
			strWhereSubZT_ = this.GetLimitTable(model.DbName, StringResources.GetString(4292255), StringResources.GetString(8211177), model.LoginID);
			strWhereSubZT = this.GetLimitTable(model.DbName, StringResources.GetString(4292183), StringResources.GetString(4836708), model.LoginID);
			// The fragments are appended in a fixed order to form one SQL text, so moving or
			// dropping an Append changes the batch that runs.
			strLogbuilder.Append(StringResources.GetString(8485034));
			strLogbuilder.Append(StringResources.GetString(8485480));
			strLogbuilder.Append(StringResources.GetString(8485567));
			strLogbuilder.Append(string.Concat(StringResources.GetString(8485757), strWhereSub));
			strLogbuilder.Append(StringResources.GetString(8485798));
			strLogbuilder.Append(StringResources.GetString(8486294));
			strLogbuilder.Append(StringResources.GetString(8486532));
			strLogbuilder.Append(string.Concat(StringResources.GetString(8486706), strWhereSubZ));
			strLogbuilder.Append(StringResources.GetString(8486737));
			strLogbuilder.Append(StringResources.GetString(8487101));
			strLogbuilder.Append(StringResources.GetString(8487301));
			strLogbuilder.Append(StringResources.GetString(8487384));
			strLogbuilder.Append(string.Concat(StringResources.GetString(8487558), strWhereSub));
			strLogbuilder.Append(StringResources.GetString(8487758));
			strLogbuilder.Append(StringResources.GetString(8488186));
			strLogbuilder.Append(string.Concat(StringResources.GetString(8488344), strWhereSub));
			strLogbuilder.Append(StringResources.GetString(8488544));
			strLogbuilder.Append(StringResources.GetString(8488972));
			strLogbuilder.Append(StringResources.GetString(8489132));
			strLogbuilder.Append(string.Concat(StringResources.GetString(8489390), strWhereSubZT, StringResources.GetString(8489594)));
			strLogbuilder.Append(strWhereSubZT_);
			strLogbuilder.Append(StringResources.GetString(8489691));
			strLogbuilder.Append(string.Concat(StringResources.GetString(8489798), strWhereSubZ, StringResources.GetString(8489909)));
			strLogbuilder.Append(StringResources.GetString(8489980));
			strLogbuilder.Append(string.Concat(StringResources.GetString(8490230), strWhereSubZ, StringResources.GetString(8490922)));
			strLogbuilder.Append(StringResources.GetString(8491011));
			strLogbuilder.Append(StringResources.GetString(6257938));
			strLogbuilder.Append(StringResources.GetString(4909357));
			strLogbuilder.Append(StringResources.GetString(8491265));
			// One round trip runs the whole batch; the DataSet holds one table per result set it
			// returns.
			dsInstantSum = DtHelper.GetWebSQLHelper(model.DbName).Query(strLogbuilder.ToString());
			// Four tables are picked by IntConstants indexes and stored under resource-string
			// keys; an index beyond the returned tables throws.
			Result.Add(StringResources.GetString(4909791), dsInstantSum.Tables[IntConstants.Get(328512)]);
			Result.Add(StringResources.GetString(4909812), dsInstantSum.Tables[IntConstants.Get(328516)]);
			Result.Add(StringResources.GetString(4909839), dsInstantSum.Tables[IntConstants.Get(328520)]);
			Result.Add(StringResources.GetString(4909870), dsInstantSum.Tables[IntConstants.Get(328524)]);
			return Result;
		}
		public override DataTable GetStatsBoardOfBuyReport(GetStatsBoardOfBuyReportObject model, string BeginTime, string EndTime)
		{
			string Sql = "";
			string strWhereSubZT20 = "";
			DataTable dt = new DataTable();
			// The date filter is built only when the emptiness test on ProcType matches the
			// IntConstants value; otherwise strWhereSubZT20 stays empty and the query is formatted
			// with no date condition.
			if ((string.IsNullOrEmpty(model.ProcType) ? 1 : 0) == IntConstants.Get(328528))
			{
				// The filter concatenates the stored pieces in array order: three resource
				// fragments with EndTime and BeginTime placed between them.
				string[] strs = new string[IntConstants.Get(328532)];
				strs[IntConstants.Get(328536)] = StringResources.GetString(6258116);
				strs[IntConstants.Get(328540)] = EndTime;
				strs[IntConstants.Get(328544)] = StringResources.GetString(6258151);
				strs[IntConstants.Get(328548)] = BeginTime;
				strs[IntConstants.Get(328552)] = StringResources.GetString(28787);
				strWhereSubZT20 = string.Concat(strs);
			}
			// The filter, empty or not, fills placeholder {0} of the resource query.
			Sql = string.Format(StringResources.GetString(8491511), strWhereSubZT20);
			dt = DtHelper.GetWebSQLHelper(model.DBName).Query(Sql).Tables[IntConstants.Get(328556)];
			return dt;
		}
		public override Dictionary<string, object> GetStatsBoardOfBuyTrendReport(GetStatsBoardOfBuyReportObject model, string BeginTime, string EndTime, string Type)
		{
			string Sql = "";
			string MaxIndex = StringResources.GetString(22585);
			string strText1 = "";
			string strText2 = "";
			DataTable dt = new DataTable();
			Dictionary<string, object> Result = new Dictionary<string, object>();
			// Type selects which pair of text fragments both queries use; any value other than the
			// one resource string falls to the second pair.
			if (Type == StringResources.GetString(4911699))
			{
				strText1 = StringResources.GetString(8492285);
				strText2 = StringResources.GetString(6194785);
			}
			else
			{
				strText1 = StringResources.GetString(8492314);
				strText2 = StringResources.GetString(6194802);
			}
			// The first query joins the pieces of strs, which include both fragments and the date
			// range; it runs only so MaxIndex can be read.
			string[] strs = new string[IntConstants.Get(328560)];
			strs[IntConstants.Get(328564)] = StringResources.GetString(6258998);
			strs[IntConstants.Get(328568)] = strText2;
			strs[IntConstants.Get(328572)] = StringResources.GetString(8492377);
			strs[IntConstants.Get(328576)] = strText1;
			strs[IntConstants.Get(328580)] = StringResources.GetString(6259536);
			strs[IntConstants.Get(328584)] = BeginTime;
			strs[IntConstants.Get(328588)] = StringResources.GetString(6259573);
			strs[IntConstants.Get(328592)] = EndTime;
			strs[IntConstants.Get(328596)] = StringResources.GetString(18361);
			Sql = string.Concat(strs);
			dt = DtHelper.GetWebSQLHelper(model.DBName).Query(Sql).Tables[IntConstants.Get(328600)];
			// MaxIndex keeps its resource default when the first query returns no rows; otherwise
			// it takes, as text, the cell at the row and column given by IntConstants.
			if (dt.Rows.Count > IntConstants.Get(328604))
			{
				MaxIndex = dt.Rows[IntConstants.Get(328608)][IntConstants.Get(328612)].ToString();
			}
			// When ProcType equals the resource value the second query is formatted with
			// BeginTime, EndTime and both fragments; otherwise with BeginTime and the two
			// fragments only.
			if (model.ProcType == StringResources.GetString(4913330))
			{
				string Sql2 = StringResources.GetString(8492631);
				object[] strs2 = new object[IntConstants.Get(328616)];
				strs2[IntConstants.Get(328620)] = BeginTime;
				strs2[IntConstants.Get(328624)] = EndTime;
				strs2[IntConstants.Get(328628)] = strText2;
				strs2[IntConstants.Get(328632)] = strText1;
				Sql = string.Format(Sql2, strs2);
			}
			else
			{
				Sql = string.Format(StringResources.GetString(8494721), BeginTime, strText2, strText1);
			}
			// A fixed resource suffix is appended to whichever second query was built.
			Sql = string.Concat(Sql, StringResources.GetString(8496941));
			dt = DtHelper.GetWebSQLHelper(model.DBName).Query(Sql).Tables[IntConstants.Get(328636)];
			// The result holds MaxIndex as a string and the second query's table under two
			// resource-string keys.
			Result.Add(StringResources.GetString(4556207), MaxIndex);
			Result.Add(StringResources.GetString(4916767), dt);
			return Result;
		}
	}
}
