/*
 * Answers dispatch and messaging requests: two template queries keyed by company, subsystem, bill
 * and login; a parameterised bill read; open-bill pushes through SendMessageXG; and a summary
 * report. Several methods pick a token by SubSystem and run their template only when CompanyID
 * passes an emptiness test. Otherwise they return an empty table. The summary report reaches the
 * non-public instance method Bill through reflection.
 */
using System;
using System.Data;
using System.Text;
using System.Linq;
using Model;
using Model.JsonClass;
using DBUtility;
using System.Reflection;

namespace DBUtility.PhoneInterface
{
	public partial class IxreDex_12_0: BasePhoneInterface
	{
		public override bool IsLoginUser(RootObject mode)
		{
			// The result depends only on whether the constant is nonzero; mode is not read.
			return Holders.IntConstants.Get(331636) != 0;
		}

		public override DataTable GetSendMessageEtypeInfo(DispatchUserGetBillObject model)
		{
			// One SubSystem value switches to the alternate token; every other value, including
			// null, keeps the default.
			string theSql = Holders.StringResources.GetString(39445);
			if (model.SubSystem == Holders.StringResources.GetString(24413))
			{
				theSql = Holders.StringResources.GetString(39399);
			}

			DataTable myData = new DataTable();
			// When the CompanyID test fails, the method returns a new table with no columns.
			if ((string.IsNullOrEmpty(model.CompanyID) ? 1 : 0) == Holders.IntConstants.Get(331640))
			{
				string theRetailSql = Holders.StringResources.GetString(6481610);
				// These five values fill the template placeholders at slots taken from
				// IntConstants: company, subsystem, bill, login and the chosen token.
				object[] objs = new object[Holders.IntConstants.Get(331644)];
				objs[Holders.IntConstants.Get(331648)] = model.CompanyID;
				objs[Holders.IntConstants.Get(331652)] = model.SubSystem;
				objs[Holders.IntConstants.Get(331656)] = model.BillID;
				objs[Holders.IntConstants.Get(331660)] = model.LoginID;
				objs[Holders.IntConstants.Get(331664)] = theSql;
				string sql = string.Format(theRetailSql, objs);
				myData = Holders.DtHelper.GetWebSQLHelper(model.DbName).Query(sql).Tables[Holders.IntConstants.Get(331668)];
			}

			return myData;
		}

		/// <summary>
		/// Passes the bill id and type as a key-value parameter pair rather than formatting them
		/// into the text. One bill type has its own template.
		/// </summary>
		public override DataTable GetBillInfo(string BillTypeID, string BillID, string DBName)
		{
			int? timeout = null;
			DataTable myData = new DataTable();
			string theSql = string.Empty;
			string billType = BillTypeID;
			if (billType == Holders.StringResources.GetString(24410))
			{
				// The argument array holds only nulls, so any placeholders format as empty text.
				theSql = string.Format(Holders.StringResources.GetString(6484920), new object[Holders.IntConstants.Get(331672)]);
			}
			else
			{
				theSql = string.Format(Holders.StringResources.GetString(6485104), new object[Holders.IntConstants.Get(331676)]);
			}

			// The context is disposed in the finally block, so it is released even when the query
			// throws.
			DbContext db = DbConnectionProvider.Default.Create(DBName);
			try
			{
				DbContext db1 = db;
				string sql = theSql;
				KeyValueParameters<string, string> param = new KeyValueParameters<string, string>(BillID, BillTypeID);
				timeout = null;
				// No explicit timeout is passed, and the command type is cast from a configured
				// constant.
				myData = Holders.DataTableQueryRunner.Query(db1, sql, param, null, timeout, (CommandType)Holders.IntConstants.Get(331680));
			}
			finally
			{
				if (db != null)
				{
					db.Dispose();
				}
			}

			return myData;
		}

		/// <summary>
		/// Follows the same flow as GetSendMessageEtypeInfo but uses a different template.
		/// </summary>
		public override DataTable GetSendMessageDispatchInfo(DispatchUserGetBillObject model)
		{
			string theSql = Holders.StringResources.GetString(39445);
			if (model.SubSystem == Holders.StringResources.GetString(24413))
			{
				theSql = Holders.StringResources.GetString(39399);
			}

			DataTable myData = new DataTable();
			if ((string.IsNullOrEmpty(model.CompanyID) ? 1 : 0) == Holders.IntConstants.Get(331684))
			{
				string theRetailSql = Holders.StringResources.GetString(6485278);
				object[] objs = new object[Holders.IntConstants.Get(331688)];
				objs[Holders.IntConstants.Get(331692)] = model.CompanyID;
				objs[Holders.IntConstants.Get(331696)] = model.SubSystem;
				objs[Holders.IntConstants.Get(331700)] = model.BillID;
				objs[Holders.IntConstants.Get(331704)] = model.LoginID;
				objs[Holders.IntConstants.Get(331708)] = theSql;
				string sql = string.Format(theRetailSql, objs);
				myData = Holders.DtHelper.GetWebSQLHelper(model.DbName).Query(sql).Tables[Holders.IntConstants.Get(331712)];
			}

			return myData;
		}

		public override void SendMessageWltOpenBillAssign(SendMessageOpenBill model)
		{
			// Messages go out only when the check query returns more rows than the configured
			// threshold.
			if (Holders.DtHelper.GetWebSQLHelper(model.DBName).Query(Holders.StringResources.GetString(5192963)).Tables[Holders.IntConstants.Get(331716)].Rows.Count > Holders.IntConstants.Get(331720))
			{
				string customToken = "";
				if (model.SubSystem == Holders.StringResources.GetString(24413))
				{
					customToken = Holders.StringResources.GetString(39399);
				}
				else
				{
					customToken = Holders.StringResources.GetString(39445);
				}

				// This test on the token gates both lookups and both pushes.
				if ((string.IsNullOrEmpty(customToken) ? 1 : 0) == Holders.IntConstants.Get(331724))
				{
					// Both queries use the same company, subsystem and token. The first selects
					// the recipients of the first push, and the second selects those of the second
					// push.
					string theSql1 = string.Format(Holders.StringResources.GetString(6488344), model.CompanyID, model.SubSystem, customToken);
					DataTable myUser = DbHelperSQL.Query(PubConstant.GetConnectionString(model.DBName), theSql1).Tables[0];
					string theSql2 = string.Format(Holders.StringResources.GetString(6490306), model.CompanyID, model.SubSystem, customToken);
					DataTable mySaleUser = DbHelperSQL.Query(PubConstant.GetConnectionString(model.DBName), theSql2).Tables[0];
					SendMessageXG xgPush = new SendMessageXG();
					SendMessageXG.SendMessageDispatchModel xgModel = new SendMessageXG.SendMessageDispatchModel();
					xgModel.carBillOrOther = Holders.IntConstants.Get(331728);
					xgModel.isEtypeOrMore = Holders.IntConstants.Get(331732);
					xgModel.state = Holders.IntConstants.Get(331736);
					xgModel.editUserOrDate = Holders.IntConstants.Get(331740);
					xgModel.LoginId = model.LoginID;
					xgModel.LoginName = this.GetLoginName(model.LoginID, model.DBName);
					xgModel.DBName = model.DBName;
					xgModel.EditionName = model.EditionName;
					xgModel.ZTCode = "";
					xgPush.SendDispatchMessage(myUser, xgModel);
					// A fresh model is built for the second push so no field set for the first
					// carries over. GetLoginName is queried again for it.
					xgModel = new SendMessageXG.SendMessageDispatchModel();
					xgModel.carBillOrOther = Holders.IntConstants.Get(331744);
					xgModel.isEtypeOrMore = Holders.IntConstants.Get(331748);
					xgModel.state = Holders.IntConstants.Get(331752);
					xgModel.editUserOrDate = Holders.IntConstants.Get(331756);
					xgModel.LoginId = model.LoginID;
					xgModel.LoginName = this.GetLoginName(model.LoginID, model.DBName);
					xgModel.DBName = model.DBName;
					xgModel.EditionName = model.EditionName;
					xgModel.ZTCode = "";
					xgPush.SendDispatchMessage(mySaleUser, xgModel);
				}
			}
		}

		/// <summary>
		/// Builds class, company, date range and limit conditions and has Bill produce the
		/// statement. It then appends a closing clause with the limit fragment and returns one
		/// table.
		/// </summary>
		public override DataTable GetBTypeDaySaleSumReport(GetBTypeDaySaleModel Model)
		{
			string ClassrCode = Holders.StringResources.GetString(5119682);
			string TpOrgID = Holders.StringResources.GetString(35630);
			if ((string.IsNullOrEmpty(Model.CompanyCode) ? 1 : 0) == Holders.IntConstants.Get(331760))
			{
				TpOrgID = TpOrgID + Holders.StringResources.GetString(5119691) + EscapeSqlLiteral(Model.CompanyCode) + Holders.StringResources.GetString(5119722);
			}

			if ((string.IsNullOrEmpty(Model.ClassCode) ? 1 : 0) == Holders.IntConstants.Get(331764))
			{
				ClassrCode = ClassrCode + Holders.StringResources.GetString(5093953) + EscapeSqlLiteral(Model.ClassCode) + Holders.StringResources.GetString(18361);
			}

			// An empty range is filled from GetDeptTypesGUID and written back into
			// Model.DateRange.
			if (string.IsNullOrEmpty(Model.DateRange))
			{
				string StrWarehouse = this.GetDeptTypesGUID(Model.DbName, Model.LoginID);
				Model.DateRange = StrWarehouse;
			}

			ClassrCode = ClassrCode + Holders.StringResources.GetString(5119755) + EscapeSqlLiteral(Model.DateRange) + Holders.StringResources.GetString(18361);
			string sqlPart1 = Holders.StringResources.GetString(8699952);
			string sqlPart2 = Holders.StringResources.GetString(8700176);
			string sqlPart3 = Holders.StringResources.GetString(8692387);
			string sqlPart4 = Holders.StringResources.GetString(8692464);
			string sqlPart5 = Holders.StringResources.GetString(8692543);
			string sqlPart6 = Holders.StringResources.GetString(8692632);
			string sqlPart7 = Holders.StringResources.GetString(8700400);
			string limitFilter = this.GetDeptTypesGUIDList(Model.DbName);
			// The value from GetDeptTypesGUIDList goes between two resource fragments only when it
			// passes the emptiness test.
			if ((string.IsNullOrEmpty(limitFilter) ? 1 : 0) == Holders.IntConstants.Get(331768))
			{
				ClassrCode = ClassrCode + Holders.StringResources.GetString(5093920) + limitFilter + Holders.StringResources.GetString(23163);
			}

			string InputGoodsType = "";
			string InputGoodsAttr = "";
			InputGoodsType = this.GetLimitTable(Model.DbName, Holders.StringResources.GetString(4292325), Holders.StringResources.GetString(8692951), Model.LoginID);
			InputGoodsAttr = InputGoodsType;
			// GetMethod throws AmbiguousMatchException if Bill is overloaded, and a null lookup
			// raises MissingMethodException. Invoke needs eleven arguments matching Bill's
			// parameters and wraps exceptions from Bill in TargetInvocationException. The result
			// must be a string or null, or the cast throws InvalidCastException.
			string theSql = (string)(typeof(IxreDex_12_0).GetMethod("Bill", BindingFlags.Instance | BindingFlags.NonPublic) ?? throw new MissingMethodException("IxreDex_12_0", "Bill"))
                .Invoke(this, new object[] { Holders.StringResources.GetString(816484), Model.DbName, ClassrCode, TpOrgID, sqlPart1, sqlPart2, sqlPart3, sqlPart4, sqlPart5, sqlPart6, sqlPart7 });
			// The argument array holds only nulls, so any placeholders in the appended text format
			// as empty.
			theSql = theSql + string.Format(Holders.StringResources.GetString(8790021) + InputGoodsAttr + Holders.StringResources.GetString(8795013), new object[Holders.IntConstants.Get(331772)]);
			return Holders.DtHelper.GetWebSQLHelper(Model.DbName).Query(Holders.ObjectTextFormatter.Format(theSql)).Tables[Holders.IntConstants.Get(331776)];
		}
	}
}
