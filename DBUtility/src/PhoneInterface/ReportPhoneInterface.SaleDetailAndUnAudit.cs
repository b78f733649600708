/*
 * Builds the sales detail report query and reverses the audit of a bill. GetSaleDetailReport maps
 * the report type to a bill-type text and collects access limits for the login through
 * GetLimitTable. It adds date, partner, product, warehouse, serial and sub-type filters and runs
 * the assembled SQL on the web SQL helper. CMUnAuditing checks posting state for some bill types,
 * then runs two stored procedures in turn with the same bill, operator, time and explanation
 * values.
 */
using System;
using System.Data;
using System.Linq;
using Holders;
using Model.JsonClass;
using Model;
using System.Data.SqlClient;

namespace DBUtility.PhoneInterface
{
	internal partial class ReportPhoneInterface : BasePhoneInterface
	{
		public override DataTable GetSaleDetailReport(GetSaleDetailReportRootObject m)
		{
			string sql = string.Empty;
			string columns = string.Empty;
			string billType = string.Empty;
			string where = string.Empty;
			string dismantle = m.Type;
			// Six known Type values each select their own bill-type text. Any other value,
			// including null, falls back to the last one.
			if (dismantle == StringResources.GetString(22588))
			{
				billType = StringResources.GetString(6022465);
			}
			else if (dismantle == StringResources.GetString(114708))
			{
				billType = StringResources.GetString(6022552);
			}
			else if (dismantle == StringResources.GetString(114722))
			{
				billType = StringResources.GetString(6022651);
			}
			else if (dismantle == StringResources.GetString(24680))
			{
				billType = StringResources.GetString(6022758);
			}
			else if (dismantle == StringResources.GetString(114747))
			{
				billType = StringResources.GetString(6022877);
			}
			else if (dismantle == StringResources.GetString(24444))
			{
				billType = StringResources.GetString(6023007);
			}
			else
			{
				billType = StringResources.GetString(6023106);
			}
			where = where + this.GetLimitTable(m.DbName, StringResources.GetString(4292255), StringResources.GetString(4292264), m.LoginID);
			where = where + this.GetLimitTable(m.DbName, StringResources.GetString(4292325), StringResources.GetString(5077191), m.LoginID);
			where = where + this.GetLimitTable(m.DbName, StringResources.GetString(4292149), StringResources.GetString(4748580), m.LoginID);
			where = where + this.GetLimitTable(m.DbName, StringResources.GetString(4292183), StringResources.GetString(4550172), m.LoginID);
			where = where + this.GetLimitTable(m.DbName, StringResources.GetString(4292291), StringResources.GetString(6016855), m.LoginID);
			string[] parts = new string[IntConstants.Get(282116)];
			parts[IntConstants.Get(282120)] = columns;
			parts[IntConstants.Get(282124)] = StringResources.GetString(6023175);
			parts[IntConstants.Get(282128)] = m.BeginDate;
			parts[IntConstants.Get(282132)] = StringResources.GetString(6008422);
			parts[IntConstants.Get(282136)] = m.EndDate;
			parts[IntConstants.Get(282140)] = StringResources.GetString(28787);
			// parts puts BeginDate and EndDate between resource segments to start the column
			// filter. The partner, product and warehouse filters are appended after it.
			columns = string.Concat(parts);
			columns = columns + StringResources.GetString(4755194) + m.btype + StringResources.GetString(396578);
			columns = columns + StringResources.GetString(4550347) + EscapeSqlText(m.ptype) + StringResources.GetString(396578);
			columns = columns + this.GetMoreLikes(StringResources.GetString(4550172), m.KtypeID);
			// An SNo equal to one sentinel value adds a fixed clause. Otherwise, depending on
			// whether SNo is empty, a clause matching the escaped SNo is added or nothing is.
			// STypeID below follows the same rule.
			if (m.SNo == StringResources.GetString(6023212))
			{
				columns = columns + StringResources.GetString(6023227);
			}
			else if ((string.IsNullOrEmpty(m.SNo) ? 1 : 0) == IntConstants.Get(282144))
			{
				columns = columns + StringResources.GetString(4292714) + EscapeSqlText(m.SNo) + StringResources.GetString(396578);
			}
			if (m.STypeID == StringResources.GetString(6023212))
			{
				columns = columns + StringResources.GetString(6023274);
			}
			else if ((string.IsNullOrEmpty(m.STypeID) ? 1 : 0) == IntConstants.Get(282148))
			{
				columns = columns + StringResources.GetString(6008508) + EscapeSqlText(m.STypeID) + StringResources.GetString(396578);
			}
			// int.Parse throws when ReportID is null or not a whole number, so the caller must
			// always send it. Only one ReportID value adds the extra clause.
			if (int.Parse(m.ReportID) == IntConstants.Get(282152))
			{
				columns = columns + StringResources.GetString(6023325);
			}
			// The five GetLimitTable results sit between two template halves. The filters plus the
			// bill-type text are passed as the single argument that fills the template.
			sql = SingleArgFormatter.Format(StringResources.GetString(6023408) + where + StringResources.GetString(6025746), columns + billType);
			return DtHelper.GetWebSQLHelper(m.DbName).Query(sql).Tables[IntConstants.Get(282156)];
		}

		public string CMUnAuditing(string DbName, string LoginID, string nBillID, string BillIndexType, string OperatorId, string AudExplain, string AudStat)
		{
			string[] array = new string[IntConstants.Get(282160)];
			array[IntConstants.Get(282164)] = StringResources.GetString(24340);
			array[IntConstants.Get(282168)] = StringResources.GetString(24542);
			array[IntConstants.Get(282172)] = StringResources.GetString(25057);
			array[IntConstants.Get(282176)] = StringResources.GetString(24680);
			array[IntConstants.Get(282180)] = StringResources.GetString(24712);
			array[IntConstants.Get(282184)] = StringResources.GetString(24432);
			// Only the six listed bill types go through CMPostingCheck. Depending on whether its
			// result is empty, the method returns a resource message early and neither procedure
			// runs.
			if (array.Contains(BillIndexType))
			{
				SubmitBill submitBill = new SubmitBill();
				string revokeResult = submitBill.CMPostingCheck(DbName, LoginID, StringResources.GetString(119805), nBillID, EditionName);
				if ((string.IsNullOrEmpty(revokeResult) ? 1 : 0) == IntConstants.Get(282188))
				{
					return StringResources.GetString(28622);
				}
			}
			// The time is formatted once, so both procedures receive the same timestamp text.
			DateTime now = DateTime.Now;
			string text = now.ToString(StringResources.GetString(115449));
			IDataParameter[] parameter = new IDataParameter[IntConstants.Get(282192)];
			parameter[IntConstants.Get(282196)] = new SqlParameter(StringResources.GetString(6027148), StringResources.GetString(119805));
			parameter[IntConstants.Get(282200)] = new SqlParameter(StringResources.GetString(6027161), nBillID);
			parameter[IntConstants.Get(282204)] = new SqlParameter(StringResources.GetString(5944954), BillIndexType);
			parameter[IntConstants.Get(282208)] = new SqlParameter(StringResources.GetString(5944994), OperatorId);
			parameter[IntConstants.Get(282212)] = new SqlParameter(StringResources.GetString(6027180), text);
			parameter[IntConstants.Get(282216)] = new SqlParameter(StringResources.GetString(6027195), AudExplain);
			// The first procedure takes six parameters. The second runs after it with the same
			// values under its own parameter names, plus AudStat.
			StoredProcedureExecutor.Execute(DtHelper.GetWebSQLHelper(DbName), StringResources.GetString(6027216), parameter);
			IDataParameter[] parameters = new IDataParameter[IntConstants.Get(282228)];
			parameters[IntConstants.Get(282232)] = new SqlParameter(StringResources.GetString(5475236), StringResources.GetString(119805));
			parameters[IntConstants.Get(282236)] = new SqlParameter(StringResources.GetString(4588728), nBillID);
			parameters[IntConstants.Get(282240)] = new SqlParameter(StringResources.GetString(6027239), BillIndexType);
			parameters[IntConstants.Get(282244)] = new SqlParameter(StringResources.GetString(6027256), OperatorId);
			parameters[IntConstants.Get(282248)] = new SqlParameter(StringResources.GetString(6027180), text);
			parameters[IntConstants.Get(282252)] = new SqlParameter(StringResources.GetString(4728941), AudStat);
			parameters[IntConstants.Get(282256)] = new SqlParameter(StringResources.GetString(6027273), AudExplain);
			StoredProcedureExecutor.Execute(DtHelper.GetWebSQLHelper(DbName), StringResources.GetString(6027300), parameters);
			return StringResources.GetString(22588);
		}
	}
}
