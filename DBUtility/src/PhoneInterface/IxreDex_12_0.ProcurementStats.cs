/*
 * Runs two procurement statistics reports, by goods and by supplier, through the web SQL helper
 * for back.useID. Each joins four permission fragments from GetLimitTable and picks an integer
 * flag by whether goodsid is blank. Each passes gysqc through GetMoreLikes and sets a clause when
 * yuecaigou matches a constant. It then concatenates resource fragments into a format string and
 * fills its placeholders from request fields. Both methods overwrite back.goodsid and back.gysqc
 * on the request object.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Text;
using Model;
namespace DBUtility.PhoneInterface
{
	public partial class IxreDex_12_0 : BasePhoneInterface
	{
		public override DataTable GetProcurementGoodsStat(Model.JsonClass.GetProcurementGoodsStatObject back)
		{
			string text = "";
			string f_sql_top = string.Empty;
			
			string f_sql_columns = string.Empty;
			string f_sql_left = string.Empty;
			string f_sql_go = string.Empty;
			string filterText = string.Empty;
			
			// The four permission fragments for this user and back.PUT are joined in a fixed order
			// into f_sql_go.
			f_sql_top = this.GetLimitTable(back.useID, Holders.StringResources.GetString(4292255), Holders.StringResources.GetString(4569967), back.PUT);
			f_sql_columns = this.GetLimitTable(back.useID, Holders.StringResources.GetString(4292325), Holders.StringResources.GetString(5995654), back.PUT);
			f_sql_left = this.GetLimitTable(back.useID, Holders.StringResources.GetString(4292149), Holders.StringResources.GetString(4570013), back.PUT);
			text = this.GetLimitTable(back.useID, Holders.StringResources.GetString(4292291), Holders.StringResources.GetString(8192429), back.PUT);

			f_sql_go = f_sql_top + f_sql_columns + f_sql_left + text;

			// hspid starts at one constant and switches to another when goodsid is non-blank. A
			// blank goodsid is replaced by a resource default. goodsid must not be null, since
			// Trim is called on it.
			int hspid = Holders.IntConstants.Get(323048);
			if (back.goodsid.Trim() == "")
			{
				back.goodsid = Holders.StringResources.GetString(151408);
			}
			else
			{
				hspid = Holders.IntConstants.Get(323052);
			}
			back.gysqc = this.GetMoreLikes(Holders.StringResources.GetString(4577310), back.gysqc);
			
			string text2 = string.Empty;
			// text2 stays empty unless yuecaigou equals the constant.
			if (back.yuecaigou == Holders.IntConstants.Get(323056))
			{
				text2 = Holders.StringResources.GetString(4577220);
			}
			
			// text3 wraps hspid between two resource fragments and appears three times in the
			// report text.
			string text3 = Holders.StringResources.GetString(5999200) + hspid.ToString() + Holders.StringResources.GetString(23163);
			// These five values are the default format arguments; a non-empty Where replaces them
			// below.
			string searchString = back.Where;
			string range = back.gysqc;
			string edate = back.goodsID;
			string fclassID = back.RowID;
			string fshopsids = back.goodsid;
			// A non-empty Where builds filterText with Where repeated four times and swaps text3
			// for a fixed fragment. It also sets four arguments to one resource value and range to
			// empty.
			if (!(back.Where == ""))
			{
				// Array sizes and slot positions come from IntConstants, so the order of the
				// pieces follows those values.
				string[] filterParts = new string[Holders.IntConstants.Get(323060)];
				filterParts[Holders.IntConstants.Get(323064)] = Holders.StringResources.GetString(8197558);
				filterParts[Holders.IntConstants.Get(323068)] = back.Where;
				filterParts[Holders.IntConstants.Get(323072)] = Holders.StringResources.GetString(8197609);
				filterParts[Holders.IntConstants.Get(323076)] = back.Where;
				filterParts[Holders.IntConstants.Get(323080)] = Holders.StringResources.GetString(8197662);
				filterParts[Holders.IntConstants.Get(323084)] = back.Where;
				filterParts[Holders.IntConstants.Get(323088)] = Holders.StringResources.GetString(8197709);
				filterParts[Holders.IntConstants.Get(323092)] = back.Where;
				filterParts[Holders.IntConstants.Get(323096)] = Holders.StringResources.GetString(4577562);
				filterText = string.Concat(filterParts);
				text3 = Holders.StringResources.GetString(4577573);
				searchString = Holders.StringResources.GetString(139251);
				range = "";
				edate = Holders.StringResources.GetString(139251);
				fclassID = Holders.StringResources.GetString(139251);
				fshopsids = Holders.StringResources.GetString(139251);
			}
			// The report text puts text3, f_sql_go and filterText between resource fragments and
			// then serves as the format string.
			string[] textlist = new string[Holders.IntConstants.Get(323100)];
			textlist[Holders.IntConstants.Get(323104)] = Holders.StringResources.GetString(8197865);
			textlist[Holders.IntConstants.Get(323108)] = text3;
			textlist[Holders.IntConstants.Get(323112)] = Holders.StringResources.GetString(8199525);
			textlist[Holders.IntConstants.Get(323116)] = f_sql_go;
			textlist[Holders.IntConstants.Get(323120)] = Holders.StringResources.GetString(8200725);
			textlist[Holders.IntConstants.Get(323124)] = text3;
			textlist[Holders.IntConstants.Get(323128)] = Holders.StringResources.GetString(8201883);
			textlist[Holders.IntConstants.Get(323132)] = text3;
			textlist[Holders.IntConstants.Get(323136)] = Holders.StringResources.GetString(8202013);
			textlist[Holders.IntConstants.Get(323140)] = filterText;
			textlist[Holders.IntConstants.Get(323144)] = Holders.StringResources.GetString(8203287);
			string rptFilter = string.Concat(textlist);

			
			// RowID and YearTaDate always come straight from the request; the other six slots take
			// the values chosen above.
			object[] array = new object[Holders.IntConstants.Get(323148)];
			array[Holders.IntConstants.Get(323152)] = back.RowID;
			array[Holders.IntConstants.Get(323156)] = back.YearTaDate;
			array[Holders.IntConstants.Get(323160)] = searchString;
			array[Holders.IntConstants.Get(323164)] = range;
			array[Holders.IntConstants.Get(323168)] = edate;
			array[Holders.IntConstants.Get(323172)] = fclassID;
			array[Holders.IntConstants.Get(323176)] = fshopsids;
			array[Holders.IntConstants.Get(323180)] = text2;

			string eXECSql = string.Format(rptFilter, array);

			// The table index is also read from IntConstants.
			return Holders.DtHelper.GetWebSQLHelper(back.useID).Query(eXECSql).Tables[Holders.IntConstants.Get(323184)];
		}

		
		/// <summary>
		/// Follows the goods report's pattern with a different top and column permission fragment.
		/// hspid is placed as plain text three times, and no Where filter is applied.
		/// </summary>
		public override DataTable GetProcurementSupplierStat(Model.JsonClass.GetProcurementSupplierStatObject back)
		{
			string text = "";
			string f_sql_top = string.Empty;
			
			string f_sql_columns = string.Empty;
			string f_sql_left = string.Empty;
			string f_sql_go = string.Empty;

			f_sql_top = this.GetLimitTable(back.useID, Holders.StringResources.GetString(4292255), Holders.StringResources.GetString(8203439), back.PUT);
			f_sql_columns = this.GetLimitTable(back.useID, Holders.StringResources.GetString(4292325), Holders.StringResources.GetString(4583119), back.PUT);
			f_sql_left = this.GetLimitTable(back.useID, Holders.StringResources.GetString(4292149), Holders.StringResources.GetString(4570013), back.PUT);
			text = this.GetLimitTable(back.useID, Holders.StringResources.GetString(4292291), Holders.StringResources.GetString(8192429), back.PUT);

			f_sql_go = f_sql_top + f_sql_columns + f_sql_left + text;

			int hspid = Holders.IntConstants.Get(323188);
			if (back.goodsid.Trim() == "")
			{
				back.goodsid = Holders.StringResources.GetString(151408);
			}
			else
			{
				hspid = Holders.IntConstants.Get(323192);
			}
			// text2 stays empty unless yuecaigou equals the constant.
			string text2 = string.Empty;
			if (back.yuecaigou == Holders.IntConstants.Get(323196))
			{
				text2 = Holders.StringResources.GetString(4577220);
			}
			back.gysqc = this.GetMoreLikes(Holders.StringResources.GetString(4577310), back.gysqc);
			
			// The format string places hspid three times and f_sql_go and text2 once each between
			// resource fragments.
			string[] textlist = new string[Holders.IntConstants.Get(323200)];
			textlist[Holders.IntConstants.Get(323204)] = Holders.StringResources.GetString(8203458);
			textlist[Holders.IntConstants.Get(323208)] = hspid.ToString();
			textlist[Holders.IntConstants.Get(323212)] = Holders.StringResources.GetString(8204532);
			textlist[Holders.IntConstants.Get(323216)] = f_sql_go;
			textlist[Holders.IntConstants.Get(323220)] = Holders.StringResources.GetString(8206100);
			textlist[Holders.IntConstants.Get(323224)] = hspid.ToString();
			textlist[Holders.IntConstants.Get(323228)] = Holders.StringResources.GetString(8207758);
			textlist[Holders.IntConstants.Get(323232)] = hspid.ToString();
			textlist[Holders.IntConstants.Get(323236)] = Holders.StringResources.GetString(8207990);
			textlist[Holders.IntConstants.Get(323240)] = text2;
			textlist[Holders.IntConstants.Get(323244)] = Holders.StringResources.GetString(8208240);
			string rptFilter = string.Concat(textlist);

			// begindate fills two argument slots, followed by enddate, the transformed gysqc and
			// the goods fields.
			object[] array = new object[Holders.IntConstants.Get(323248)];
			array[Holders.IntConstants.Get(323252)] = back.begindate;
			array[Holders.IntConstants.Get(323256)] = back.begindate;
			array[Holders.IntConstants.Get(323260)] = back.enddate;
			array[Holders.IntConstants.Get(323264)] = back.gysqc;
			array[Holders.IntConstants.Get(323268)] = back.goodsID;
			array[Holders.IntConstants.Get(323272)] = back.goodsFullName;
			array[Holders.IntConstants.Get(323276)] = back.goodsid;

			string eXECSql = string.Format(rptFilter, array);
			return Holders.DtHelper.GetWebSQLHelper(back.useID).Query(eXECSql).Tables[Holders.IntConstants.Get(323280)];
		}
	}
}
