/*
 * Builds and runs two report queries, a supplier purchase statistic and a sale detail list, each
 * against the account database named in its request object. Both gather permission limits from
 * GetLimitTable, add optional filters, splice the pieces into resource SQL fragments and fill in
 * values with string.Format or SingleArgFormatter. Each returns one table from the result.
 * GetProcurementSupplierStat also rewrites goodsid and gysqc on the object it is passed, so the
 * caller sees those changes afterward.
 */
using Holders;
using log4net;
using Model;
using Model.JsonClass;
using System;
using System.Data;
using System.Linq;

namespace DBUtility.PhoneInterface
{
	public partial class ElvaRex_3 : BasePhoneInterface
	{
		public override DataTable GetProcurementSupplierStat(GetProcurementSupplierStatObject back)
		{
			string text = string.Empty;
			string text2 = string.Empty;
			string text3 = string.Empty;
			string text5 = string.Empty;
			string text6 = string.Empty;
			// Four limit fragments are built for back.PUT, with back.useID as the database. They
			// are joined with the still-empty text6 into one string.
			text2 = this.GetLimitTable(back.useID, StringResources.GetString(4292255), StringResources.GetString(4569967), back.PUT);
			text3 = this.GetLimitTable(back.useID, StringResources.GetString(4292325), StringResources.GetString(4583119), back.PUT);
			text5 = this.GetLimitTable(back.useID, StringResources.GetString(4292149), StringResources.GetString(4570013), back.PUT);
			text = this.GetLimitTable(back.useID, StringResources.GetString(4292291), StringResources.GetString(4570051), back.PUT);
			string[] array = new string[IntConstants.Get(305128)];
			array[IntConstants.Get(305132)] = text2;
			array[IntConstants.Get(305136)] = text3;
			array[IntConstants.Get(305140)] = text5;
			array[IntConstants.Get(305144)] = text6;
			array[IntConstants.Get(305148)] = text;
			string value = string.Concat(array);
			// num starts at one constant and switches to another only when goodsid is non-empty;
			// an empty goodsid is replaced with a resource value. num appears three times in the
			// query text.
			int num = IntConstants.Get(305152);
			if (back.goodsid.Trim() == string.Empty)
			{
				back.goodsid = StringResources.GetString(151408);
			}
			else
			{
				num = IntConstants.Get(305156);
			}
			string msg = string.Empty;
			// msg gets an extra fragment only when yuecaigou equals the looked-up constant;
			// otherwise its placeholder is filled with empty text.
			if (back.yuecaigou == IntConstants.Get(305160))
			{
				msg = StringResources.GetString(7186853);
			}
			// gysqc is replaced by the GetMoreLikes fragment built from it, so after this call the
			// field no longer holds the raw name.
			back.gysqc = this.GetMoreLikes(StringResources.GetString(4577310), back.gysqc);
			string[] array2 = new string[IntConstants.Get(305164)];
			array2[IntConstants.Get(305168)] = StringResources.GetString(7192047);
			array2[IntConstants.Get(305172)] = num.ToString();
			array2[IntConstants.Get(305176)] = StringResources.GetString(4584305);
			array2[IntConstants.Get(305180)] = value;
			array2[IntConstants.Get(305184)] = StringResources.GetString(7193179);
			array2[IntConstants.Get(305188)] = num.ToString();
			array2[IntConstants.Get(305192)] = StringResources.GetString(7194567);
			array2[IntConstants.Get(305196)] = num.ToString();
			array2[IntConstants.Get(305200)] = StringResources.GetString(7194793);
			string sql = string.Concat(array2);
			// The values fill the format placeholders by slot index. begindate fills two slots,
			// and goodsID, goodsFullName and goodsid are separate fields.
			object[] customParam = new object[IntConstants.Get(305204)];
			customParam[IntConstants.Get(305208)] = back.begindate;
			customParam[IntConstants.Get(305212)] = back.begindate;
			customParam[IntConstants.Get(305216)] = back.enddate;
			customParam[IntConstants.Get(305220)] = back.gysqc;
			customParam[IntConstants.Get(305224)] = back.goodsID;
			customParam[IntConstants.Get(305228)] = back.goodsFullName;
			customParam[IntConstants.Get(305232)] = back.goodsid;
			customParam[IntConstants.Get(305236)] = msg;
			// sqlConnection holds the finished query text, which runs on the database named by
			// back.useID.
			string sqlConnection = string.Format(sql, customParam);
			return DtHelper.GetWebSQLHelper(back.useID).Query(sqlConnection).Tables[IntConstants.Get(305240)];
		}

		public override DataTable GetSaleDetailReport(GetSaleDetailReportRootObject m)
		{
			string text = string.Empty;
			string text2 = string.Empty;
			string text3 = string.Empty;
			string text4 = string.Empty;
			// Type selects one of six fixed fragments, with a default fragment for any other
			// value, including null. The chosen fragment goes after all the filters.
			string text5 = m.Type;
			if (text5 == StringResources.GetString(22588))
			{
				text3 = StringResources.GetString(4754395);
			}
			else if (text5 == StringResources.GetString(114708))
			{
				text3 = StringResources.GetString(4754494);
			}
			else if (text5 == StringResources.GetString(114722))
			{
				text3 = StringResources.GetString(4754599);
			}
			else if (text5 == StringResources.GetString(24680))
			{
				text3 = StringResources.GetString(4754702);
			}
			else if (text5 == StringResources.GetString(114747))
			{
				text3 = StringResources.GetString(4754815);
			}
			else if (text5 == StringResources.GetString(24444))
			{
				text3 = StringResources.GetString(4754936);
			}
			else
			{
				text3 = StringResources.GetString(4755027);
			}
			// Five limit fragments for m.LoginID build up in text4, which is later placed between
			// the two outer query fragments.
			text4 = text4 + this.GetLimitTable(m.DbName, StringResources.GetString(4292255), StringResources.GetString(4751559), m.LoginID);
			text4 = text4 + this.GetLimitTable(m.DbName, StringResources.GetString(4292325), StringResources.GetString(4739221), m.LoginID);
			text4 = text4 + this.GetLimitTable(m.DbName, StringResources.GetString(4292149), StringResources.GetString(4739254), m.LoginID);
			text4 = text4 + this.GetLimitTable(m.DbName, StringResources.GetString(4292183), StringResources.GetString(4550172), m.LoginID);
			text4 = text4 + this.GetLimitTable(m.DbName, StringResources.GetString(4292291), StringResources.GetString(7195219), m.LoginID);
			// text2 is still empty here, so this concatenation produces the date-range clause with
			// BeginDate and EndDate between resource fragments.
			string[] array = new string[IntConstants.Get(305748)];
			array[IntConstants.Get(305752)] = text2;
			array[IntConstants.Get(305756)] = StringResources.GetString(4755149);
			array[IntConstants.Get(305760)] = m.BeginDate;
			array[IntConstants.Get(305764)] = StringResources.GetString(4739372);
			array[IntConstants.Get(305768)] = m.EndDate;
			array[IntConstants.Get(305772)] = StringResources.GetString(28787);
			text2 = string.Concat(array);
			// Each optional filter is appended only when its emptiness test matches the constant.
			// SNo, STypeID and ptype go through EscapeSqlText.
			if ((string.IsNullOrEmpty(m.btype) ? 1 : 0) == IntConstants.Get(305776))
			{
				text2 = text2 + StringResources.GetString(4755194) + m.btype + StringResources.GetString(396578);
			}
			if ((string.IsNullOrEmpty(m.SNo) ? 1 : 0) == IntConstants.Get(305780))
			{
				text2 = text2 + StringResources.GetString(4292714) + EscapeSqlText(m.SNo) + StringResources.GetString(396578);
			}
			if ((string.IsNullOrEmpty(m.STypeID) ? 1 : 0) == IntConstants.Get(305784))
			{
				text2 = text2 + StringResources.GetString(4739417) + EscapeSqlText(m.STypeID) + StringResources.GetString(396578);
			}
			text2 = text2 + this.GetMoreLikes(StringResources.GetString(4550172), m.KtypeID);
			if ((string.IsNullOrEmpty(m.ptype) ? 1 : 0) == IntConstants.Get(305788))
			{
				text2 = text2 + StringResources.GetString(4550347) + EscapeSqlText(m.ptype) + StringResources.GetString(396578);
			}
			// ReportID must parse as an integer or int.Parse throws; one report number adds an
			// extra fragment.
			if (int.Parse(m.ReportID) == IntConstants.Get(305792))
			{
				text2 = text2 + StringResources.GetString(6023325);
			}
			// text4 is spliced into the outer SQL. The filters, followed by the type fragment, are
			// then substituted as its single argument.
			text = SingleArgFormatter.Format(StringResources.GetString(7203354) + text4 + StringResources.GetString(7205514), text2 + text3);
			return DtHelper.GetWebSQLHelper(m.DbName).Query(text).Tables[IntConstants.Get(305796)];
		}
	}
}
