/*
 * Builds and runs a paged dispatch-bill query from the request model. Filter fragments are
 * gathered into two separate clause strings, every parameter is bound, and a stored SQL template
 * is filled with both clauses, the page size and a row offset. One result table supplies the total
 * through the ref argument, and another is returned.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Model;
using static Model.Web_Query;
using Holders;

namespace DBUtility.WEBEditionName
{
	public partial class IxreDex_12_0 : BaseWEBEditionName
	{
		public override DataTable GetDispatchBillSetData(GetDispatchBillSetDataModel data, ref int Total, string DBName)
		{
			// This stays empty and fills the template's last slot.
			string text = "";
			// text3 and text4 collect clauses for two different slots of the template, so a
			// fragment must go to the one its columns belong to.
			string text3 = "";
			string text4 = "";
			text3 = text3 + StringResources.GetString(3712482);
			// IsNullOrEmpty is turned into 1 or 0 and compared with a constant, so emptiness of
			// the begin date decides whether this fragment is added.
			if ((string.IsNullOrEmpty(data.DispatchGraspBeginDate) ? 1 : 0) == IntConstants.Get(215496))
			{
				text4 = text4 + StringResources.GetString(2224008);
			}
			// When BillDate_Begin is empty the constant alone decides; otherwise the emptiness of
			// BillDate_End, as 1 or 0, must match a second constant.
			if ((string.IsNullOrEmpty(data.BillDate_Begin) ? IntConstants.Get(215504) : ((string.IsNullOrEmpty(data.BillDate_End) ? 1 : 0) == IntConstants.Get(215500) ? 1 : 0)) != 0)
			{
				text3 = text3 + StringResources.GetString(3712561);
			}
			// Same shape as above, but it pairs BillDate_Begin with DispatchDate_End and adds to
			// the other clause.
			if ((string.IsNullOrEmpty(data.BillDate_Begin) ? IntConstants.Get(215512) : ((string.IsNullOrEmpty(data.DispatchDate_End) ? 1 : 0) == IntConstants.Get(215508) ? 1 : 0)) != 0)
			{
				text4 = text4 + StringResources.GetString(1211344);
			}
			if (data.DistributionState == IntConstants.Get(215516))
			{
				text4 = text4 + StringResources.GetString(1211490);
			}
			else if (data.DistributionState == IntConstants.Get(215520))
			{
				text4 = text4 + StringResources.GetString(1211553);
			}
			if (data.OverdueState == IntConstants.Get(215524))
			{
				// The argument array is newly allocated, so every slot is null and any placeholder
				// formats as empty text.
				text4 = text4 + string.Format(StringResources.GetString(1211616), new object[IntConstants.Get(215528)]);
			}
			else if (data.OverdueState == IntConstants.Get(215532))
			{
				if ((string.IsNullOrEmpty(data.OverdueDay) ? 1 : 0) == IntConstants.Get(215536))
				{
					text4 = text4 + string.Format(StringResources.GetString(1213588), new object[IntConstants.Get(215540)]);
				}
				else
				{
					text4 = text4 + string.Format(StringResources.GetString(1215580), new object[IntConstants.Get(215544)]);
				}
			}
			// Id-list filters for BtypeID, EtypeID and KtypeID go to text3, and the DispatchUserID
			// filter goes to text4.
			text3 = text3 + IdListWhereClauseBuilder.Build(this, IntConstants.Get(215548) != 0, StringResources.GetString(1217550), StringResources.GetString(1465255), data.BtypeID);
			text3 = text3 + IdListWhereClauseBuilder.Build(this, IntConstants.Get(215552) != 0, StringResources.GetString(119805), StringResources.GetString(2224496), data.EtypeID);
			text3 = text3 + IdListWhereClauseBuilder.Build(this, IntConstants.Get(215556) != 0, StringResources.GetString(119805), StringResources.GetString(2125496), data.KtypeID);
			text4 = text4 + WhereClauseBuilder.Build(this, IntConstants.Get(215560) != 0, StringResources.GetString(119805), StringResources.GetString(1217624), data.DispatchUserID);
			if ((string.IsNullOrEmpty(data.BillCode) ? 1 : 0) == IntConstants.Get(215564))
			{
				text3 = text3 + StringResources.GetString(2224517);
			}
			// All eight parameters are bound on every call, whichever filters were added, so the
			// template may only refer to these names.
			SqlParameter[] parameterValue = new SqlParameter[IntConstants.Get(215568)];
			parameterValue[IntConstants.Get(215572)] = new SqlParameter(StringResources.GetString(1217708), data.DispatchBillType);
			parameterValue[IntConstants.Get(215576)] = new SqlParameter(StringResources.GetString(1217743), data.DispatchGraspBeginDate);
			parameterValue[IntConstants.Get(215580)] = new SqlParameter(StringResources.GetString(1217790), data.BillDate_Begin);
			parameterValue[IntConstants.Get(215584)] = new SqlParameter(StringResources.GetString(1217821), data.BillDate_End);
			parameterValue[IntConstants.Get(215588)] = new SqlParameter(StringResources.GetString(1217848), data.BillDate_Begin + StringResources.GetString(1217887));
			parameterValue[IntConstants.Get(215592)] = new SqlParameter(StringResources.GetString(1217900), data.DispatchDate_End + StringResources.GetString(1217935));
			parameterValue[IntConstants.Get(215596)] = new SqlParameter(StringResources.GetString(1217948), data.OverdueDay);
			// BillCode is wrapped on both sides with the same resource string.
			parameterValue[IntConstants.Get(215600)] = new SqlParameter(StringResources.GetString(1217971), StringResources.GetString(139251) + data.BillCode + StringResources.GetString(139251));
			SqlParameter[] parameters = parameterValue;
			string sql = StringResources.GetString(3712678);
			object[] obj = new object[IntConstants.Get(215604)];
			obj[IntConstants.Get(215608)] = text3;
			obj[IntConstants.Get(215612)] = text4;
			obj[IntConstants.Get(215616)] = data.PageSize;
			// The skip count is (Page minus a constant) times PageSize, so it grows with Page.
			obj[IntConstants.Get(215620)] = (data.Page - IntConstants.Get(215624)) * data.PageSize;
			obj[IntConstants.Get(215628)] = text;
			string sqlstring = string.Format(sql, obj);
			DataSet dataSet = DtHelper.GetWebSQLHelper(DBName).Query(sqlstring, parameters);
			DataTable dataTable = dataSet.Tables[IntConstants.Get(215632)];
			// The cast needs the cell to hold a boxed int; a different numeric type or an empty
			// table throws here.
			Total = (int)dataTable.Rows[IntConstants.Get(215636)][IntConstants.Get(215640)];
			return dataSet.Tables[IntConstants.Get(215644)];
		}
	}
}
