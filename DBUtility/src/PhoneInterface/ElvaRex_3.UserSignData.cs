/*
 * Builds SQL text from string-table fragments and request values for four queries. Each is run
 * through QueryTableFiller.Fill against the helper chosen by the request's database name.
 * GetStockHasQtyCargoList and GetUserSignDataUserList add optional clauses depending on which
 * request fields are set, and the user-list query picks one of three user clauses after a
 * preliminary lookup. GetOneUserSignData runs a scalar query and then a table query with the same
 * arguments. GetAllCustomerGps wraps a single GetLimitTable clause.
 */
using System.Data;
using Holders;

namespace DBUtility.PhoneInterface
{
	public partial class ElvaRex_3 : BasePhoneInterface
	{
		public override global::System.Data.DataTable GetStockHasQtyCargoList(global::Model.JsonClass.GetStockHasQtyCargoList model)
		{
			global::System.String text = StringResources.GetString(1393674);
			// Each optional clause is added when the emptiness flag (1 for null or empty, 0
			// otherwise) equals its IntConstants value. WareHouseId is tested twice against
			// separate constants, and each test adds its own fragment.
			if ((string.IsNullOrEmpty(model.WareHouseId) ? 1 : 0) == IntConstants.Get(310172))
			{
				text = text + StringResources.GetString(4985825) + model.WareHouseId + StringResources.GetString(28787);
			}
			if ((string.IsNullOrEmpty(model.SCStockID) ? 1 : 0) == IntConstants.Get(310176))
			{
				text = text + StringResources.GetString(4985860) + model.SCStockID + StringResources.GetString(18361);
			}
			if ((string.IsNullOrEmpty(model.WareHouseId) ? 1 : 0) == IntConstants.Get(310180))
			{
				text = text + StringResources.GetString(4985895) + model.WareHouseId + StringResources.GetString(18361);
			}
			if ((string.IsNullOrEmpty(model.BarcodeId) ? 1 : 0) == IntConstants.Get(310184))
			{
				// BarcodeId is inserted three times, each between fixed fragments, so all three
				// places use the same value.
				global::System.String[] array = new string[IntConstants.Get(310188)];
				array[IntConstants.Get(310192)] = text;
				array[IntConstants.Get(310196)] = StringResources.GetString(4985932);
				array[IntConstants.Get(310200)] = model.BarcodeId;
				array[IntConstants.Get(310204)] = StringResources.GetString(4985985);
				array[IntConstants.Get(310208)] = model.BarcodeId;
				array[IntConstants.Get(310212)] = StringResources.GetString(4986036);
				array[IntConstants.Get(310216)] = model.BarcodeId;
				array[IntConstants.Get(310220)] = StringResources.GetString(4986083);
				text = string.Concat(array);
			}
			// The accumulated clause text fills the {0} slot of the outer template.
			global::System.String text2 = string.Format(StringResources.GetString(4986092), text);
			return QueryTableFiller.Fill(DtHelper.GetWebSQLHelper(model.DbName), ObjectTextFormatter.Format(text2), new DataTable());
		}
		public override global::System.Data.DataTable GetUserSignDataUserList(global::Model.JsonClass.GetUserSignDataUserListObject model)
		{
			global::System.String text = "";
			// When TerminalID equals this entry, the clause is a base fragment. Otherwise the ID
			// is embedded between fragments.
			if (model.TerminalID == StringResources.GetString(114708))
			{
				text = StringResources.GetString(1393674);
			}
			else
			{
				text = StringResources.GetString(4987238) + model.TerminalID + StringResources.GetString(18361);
			}
			global::System.String sqlCmd = SingleArgFormatter.Format(StringResources.GetString(4987259), model.UserId);
			global::System.String text2 = "";
			PublicClassInfo publicClassInfo = new PublicClassInfo();
			global::System.Data.DataTable dataTable = DtHelper.GetWebSQLHelper(model.DBName).Query(ObjectTextFormatter.Format(sqlCmd)).Tables[IntConstants.Get(310224)];
			// If the UserId lookup returns rows, the first clause form is used. Otherwise an
			// IsAdmin check chooses between the other two.
			if (dataTable.Rows.Count > IntConstants.Get(310228))
			{
				global::System.String[] array = new string[IntConstants.Get(310232)];
				array[IntConstants.Get(310236)] = StringResources.GetString(4987401);
				array[IntConstants.Get(310240)] = model.UserId;
				array[IntConstants.Get(310244)] = StringResources.GetString(4987879);
				array[IntConstants.Get(310248)] = model.UserId;
				array[IntConstants.Get(310252)] = StringResources.GetString(4988341);
				// Passing a null-filled array through string.Format collapses doubled braces and
				// turns any in-range placeholder into an empty string.
				text2 = string.Format(string.Concat(array), new object[IntConstants.Get(310256)]);
			}
			else if (publicClassInfo.IsAdmin(model.DBName, model.UserId))
			{
				text2 = string.Format(StringResources.GetString(4988436), new object[IntConstants.Get(310260)]);
			}
			else
			{
				text2 = SingleArgFormatter.Format(StringResources.GetString(4988529), model.UserId);
			}
			// text2 becomes part of the format text itself, so braces inside it are parsed
			// alongside {0} (the terminal clause) and {1} (SXDate).
			global::System.String sql = string.Format(StringResources.GetString(4988673) + text2 + StringResources.GetString(7386658), text, model.SXDate);
			return QueryTableFiller.Fill(DtHelper.GetWebSQLHelper(model.DBName), ObjectTextFormatter.Format(sql), new DataTable());
		}
		public override global::System.Data.DataTable GetOneUserSignData(global::Model.JsonClass.GetOneUserSignDataObject model, ref global::System.String SignCounts)
		{
			global::System.String text = "";
			if (model.TerminalID == StringResources.GetString(114708))
			{
				text = StringResources.GetString(1393674);
			}
			else
			{
				text = StringResources.GetString(4990069) + model.TerminalID + StringResources.GetString(18361);
			}
			global::System.String sqlCmd = string.Format(StringResources.GetString(4990110), model.UserId, text, model.SXDate);
			// SignCounts is set from the scalar query before the table query runs, so it has
			// already changed if the second query fails.
			SignCounts = ObjectTextFormatter.Format(DtHelper.GetWebSQLHelper(model.DBName).GetSingle(ObjectTextFormatter.Format(sqlCmd)));
			sqlCmd = string.Format(StringResources.GetString(4990508), model.UserId, text, model.SXDate);
			return QueryTableFiller.Fill(DtHelper.GetWebSQLHelper(model.DBName), ObjectTextFormatter.Format(sqlCmd), new DataTable());
		}
		public override global::System.Data.DataTable GetAllCustomerGps(global::Model.JsonClass.PubInterModel model)
		{
			global::System.String text = "";
			text = text + this.GetLimitTable(model.DBName, StringResources.GetString(4292325), StringResources.GetString(4991896), model.LoginID);
			// Same null-array string.Format pass as above, applied around the limit clause.
			global::System.String text2 = string.Format(StringResources.GetString(4991917) + text + StringResources.GetString(4992339), new object[IntConstants.Get(310264)]);
			return QueryTableFiller.Fill(DtHelper.GetWebSQLHelper(model.DBName), ObjectTextFormatter.Format(text2), new DataTable());
		}
	}
}
