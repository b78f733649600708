/*
 * Three report queries run against the database named by the caller, each built by joining
 * resource text fragments with caller values and returned as a DataTable. GetWeifang runs a first
 * query only to choose which of three query texts to run next. GetBillLookFujin runs one query
 * built around the escaped bill number. GetBTypeAPTotalReport rewrites fields on the model it
 * receives, builds its text from them and from two GetLimitTable fragments, and then fills
 * placeholders with string.Format before running it.
 */
#pragma warning disable 1591

namespace DBUtility.PhoneInterface
{
	using System;
	using System.Data;
	using System.Text;
	using Model;
	using Model.JsonClass;
	using System.Linq;
	using Holders;

	public partial class ElvaRex_3 : BasePhoneInterface
	{
		public override DataTable GetWeifang(string ename, string edate, string DbName)
		{
			DataTable dt = new DataTable();
			string cmdtext1 = "";
			string user_condition = "";
			string BillNumberIDs = "";
			string ProductIDs = "";

			// Both values are escaped before any concatenation, so the blank test below and every
			// fragment built from them use the escaped text.
			ename = EscapeSqlValue(ename);
			edate = EscapeSqlValue(edate);
			// When ename is empty or whitespace, the three filter strings stay empty and each
			// query is built with empty text in their slots.
			if (!(ename.Trim() == ""))
			{
				user_condition = StringResources.GetString(4537735) + ename + StringResources.GetString(28787);
				ProductIDs = StringResources.GetString(4537772) + ename + StringResources.GetString(28787);
				BillNumberIDs = StringResources.GetString(4536304) + ename + StringResources.GetString(28787);
			}

			// The array length and each slot index come from separate constants, so a slot
			// constant at or above the length throws IndexOutOfRangeException; string.Concat
			// treats any unfilled slot as empty text.
			string[] relationParts = new string[IntConstants.Get(304448)];
			relationParts[IntConstants.Get(304452)] = StringResources.GetString(4537809);
			relationParts[IntConstants.Get(304456)] = edate;
			relationParts[IntConstants.Get(304460)] = StringResources.GetString(30185);
			relationParts[IntConstants.Get(304464)] = ProductIDs;
			relationParts[IntConstants.Get(304468)] = StringResources.GetString(4537947);
			string cmdtext = string.Concat(relationParts);

			DataTable dtWarnRelation = new DataTable();
			// This result only decides which text goes into cmdtext1 and is never returned.
			dtWarnRelation = QueryTableFiller.Fill(Holders.DtHelper.GetWebSQLHelper(DbName), ObjectTextFormatter.Format(cmdtext), dtWarnRelation);
			if (dtWarnRelation.Rows.Count > IntConstants.Get(304472))
			{
				// Convert.ToString turns DBNull into an empty string, so a null first cell takes
				// this branch too; this is the only text that also uses BillNumberIDs and repeats
				// edate three times.
				if (Convert.ToString(dtWarnRelation.Rows[IntConstants.Get(304476)][IntConstants.Get(304480)]) == "")
				{
					string[] cmdtextname = new string[IntConstants.Get(304484)];
					cmdtextname[IntConstants.Get(304488)] = StringResources.GetString(4537984);
					cmdtextname[IntConstants.Get(304492)] = user_condition;
					cmdtextname[IntConstants.Get(304496)] = StringResources.GetString(4538440);
					cmdtextname[IntConstants.Get(304500)] = edate;
					cmdtextname[IntConstants.Get(304504)] = StringResources.GetString(4538479);
					cmdtextname[IntConstants.Get(304508)] = edate;
					cmdtextname[IntConstants.Get(304512)] = StringResources.GetString(30185);
					cmdtextname[IntConstants.Get(304516)] = BillNumberIDs;
					cmdtextname[IntConstants.Get(304520)] = StringResources.GetString(4538673);
					cmdtextname[IntConstants.Get(304524)] = edate;
					cmdtextname[IntConstants.Get(304528)] = StringResources.GetString(4539049);
					cmdtext1 = string.Concat(cmdtextname);
				}
				else
				{
					string[] cmdtextparts = new string[IntConstants.Get(304532)];
					cmdtextparts[IntConstants.Get(304536)] = StringResources.GetString(4537984);
					cmdtextparts[IntConstants.Get(304540)] = user_condition;
					cmdtextparts[IntConstants.Get(304544)] = StringResources.GetString(4539211);
					cmdtextparts[IntConstants.Get(304548)] = edate;
					cmdtextparts[IntConstants.Get(304552)] = StringResources.GetString(4539248);
					cmdtext1 = string.Concat(cmdtextparts);
				}
			}
			else
			{
				// With no rows from the first query, a different leading fragment is used but the
				// rest mirrors the shorter else branch above.
				string[] cmdtextdefault = new string[IntConstants.Get(304556)];
				cmdtextdefault[IntConstants.Get(304560)] = StringResources.GetString(4539576);
				cmdtextdefault[IntConstants.Get(304564)] = user_condition;
				cmdtextdefault[IntConstants.Get(304568)] = StringResources.GetString(4539211);
				cmdtextdefault[IntConstants.Get(304572)] = edate;
				cmdtextdefault[IntConstants.Get(304576)] = StringResources.GetString(4540034);
				cmdtext1 = string.Concat(cmdtextdefault);
			}
			return QueryTableFiller.Fill(Holders.DtHelper.GetWebSQLHelper(DbName), ObjectTextFormatter.Format(cmdtext1), dt);
		}


		public override DataTable GetBillLookFujin(string DbName, string BillNumberID)
		{
			// The escaped id is the only caller value placed in this query.
			BillNumberID = EscapeSqlValue(BillNumberID);
			string commandText = StringResources.GetString(7159899) + BillNumberID + StringResources.GetString(4560806);
			DataTable dt = new DataTable();
			return QueryTableFiller.Fill(Holders.DtHelper.GetWebSQLHelper(DbName), ObjectTextFormatter.Format(commandText), dt);
		}


		/// <summary>
		/// 获取供应商应付统计表
		/// </summary>
		public override DataTable GetBTypeAPTotalReport(GetBTypeAPTotalReportRootObject model)
		{
			string sql = string.Empty;
			string sql2 = string.Empty;
			string condition = string.Empty;
			string sql3 = string.Empty;

			// OABegin and OAEnd are overwritten on the caller's object, so the caller sees the
			// rewritten values after the call. When OABegin does not match, the original OAEnd
			// only chooses between two fixed fragments and its own text is dropped.
			if (model.OABegin == StringResources.GetString(4560865))
			{
				model.OABegin = StringResources.GetString(4560880);
				model.OAEnd = StringResources.GetString(35630);
			}
			else
			{
				model.OABegin = StringResources.GetString(4560903) + model.OABegin;
				if (model.OAEnd == StringResources.GetString(22585))
				{
					model.OAEnd = StringResources.GetString(4560912);
				}
				else
				{
					model.OAEnd = StringResources.GetString(4560923);
				}
			}
			// mode can be assigned up to three times and the last assignment wins; an empty
			// UpstreamID sets it and OrderStatus last, replacing any value set in the OABegin
			// test.
			int mode = IntConstants.Get(304580);
			if (model.OABegin.Trim() == "")
			{
				model.OrderStatus = StringResources.GetString(151408);
			}
			else
			{
				mode = IntConstants.Get(304584);
			}
			string PlanName = StringResources.GetString(7160335);
			// A null UpstreamID fails this equality test, so only the empty string reaches this
			// branch.
			if (model.UpstreamID == "")
			{
				model.OrderStatus = StringResources.GetString(139251);
				string[] sqlString = new string[IntConstants.Get(304588)];
				sqlString[IntConstants.Get(304592)] = StringResources.GetString(4561015);
				sqlString[IntConstants.Get(304596)] = model.UpstreamID;
				sqlString[IntConstants.Get(304600)] = StringResources.GetString(4561064);
				sqlString[IntConstants.Get(304604)] = model.UpstreamID;
				sqlString[IntConstants.Get(304608)] = StringResources.GetString(4561113);
				sqlString[IntConstants.Get(304612)] = model.UpstreamID;
				sqlString[IntConstants.Get(304616)] = StringResources.GetString(4561158);
				sql3 = string.Concat(sqlString);
				PlanName = StringResources.GetString(4561215);
				mode = IntConstants.Get(304620);
			}
			// At most one Type value matches; any other Type leaves condition empty.
			if (model.Type == StringResources.GetString(22588))
			{
				condition = condition + StringResources.GetString(4561234);
			}
			else if (model.Type == StringResources.GetString(114708))
			{
				condition = condition + StringResources.GetString(4561273);
			}
			else if (model.Type == StringResources.GetString(114722))
			{
				condition = condition + StringResources.GetString(4561312);
			}
			// The two limit fragments differ only in their second argument; sql2 goes in the slot
			// after the first PlanName and sql after the second.
			sql = sql + this.GetLimitTable(model.DBName, StringResources.GetString(4292325), StringResources.GetString(4561387), model.UserID);
			sql2 = sql2 + this.GetLimitTable(model.DBName, StringResources.GetString(4292325), StringResources.GetString(4561404), model.UserID);

			string[] sqlStr = new string[IntConstants.Get(304624)];
			sqlStr[IntConstants.Get(304628)] = StringResources.GetString(7160410);
			sqlStr[IntConstants.Get(304632)] = PlanName;
			sqlStr[IntConstants.Get(304636)] = StringResources.GetString(7161496);
			sqlStr[IntConstants.Get(304640)] = sql2;
			sqlStr[IntConstants.Get(304644)] = StringResources.GetString(7161922);
			sqlStr[IntConstants.Get(304648)] = PlanName;
			sqlStr[IntConstants.Get(304652)] = StringResources.GetString(7162080);
			sqlStr[IntConstants.Get(304656)] = sql;
			sqlStr[IntConstants.Get(304660)] = StringResources.GetString(7162312);
			sqlStr[IntConstants.Get(304664)] = sql3;
			sqlStr[IntConstants.Get(304668)] = StringResources.GetString(7162538);
			sqlStr[IntConstants.Get(304672)] = model.OABegin;
			sqlStr[IntConstants.Get(304676)] = model.OAEnd;

			// The joined text serves as a composite format string with {0} as OABegin, {1} as mode
			// and {2} as condition. Any stray brace in the fragments or in the inserted values
			// makes string.Format throw FormatException.
			string cmdtext = string.Format(string.Concat(sqlStr), model.OABegin, mode, condition);
			// Unlike the other methods, this one queries a DataSet directly and returns the table
			// at a constant index.
			return Holders.DtHelper.GetWebSQLHelper(model.DBName).Query(cmdtext).Tables[IntConstants.Get(304680)];
		}
	}
}
