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
			
			f_sql_top = Holders.InstanceHolder0903.Resolve(this, Holders.ProcurementGoodsSearchKey.Get(back), Holders.StringResources.GetString(4292255), Holders.StringResources.GetString(4569967), Holders.Sentinel1123.Get(back));
			f_sql_columns = Holders.InstanceHolder0903.Resolve(this, Holders.ProcurementGoodsSearchKey.Get(back), Holders.StringResources.GetString(4292325), Holders.StringResources.GetString(5995654), Holders.Sentinel1123.Get(back));
			f_sql_left = Holders.InstanceHolder0903.Resolve(this, Holders.ProcurementGoodsSearchKey.Get(back), Holders.StringResources.GetString(4292149), Holders.StringResources.GetString(4570013), Holders.Sentinel1123.Get(back));
			text = Holders.InstanceHolder0903.Resolve(this, Holders.ProcurementGoodsSearchKey.Get(back), Holders.StringResources.GetString(4292291), Holders.StringResources.GetString(8192429), Holders.Sentinel1123.Get(back));

			f_sql_go = Holders.SingletonHolder0655.Replace(f_sql_top, f_sql_columns, f_sql_left, text);

			int hspid = Holders.IntConstants.Get(323048);
			if (Holders.StringEqualityChecker.Matches(Holders.Holder048.TrimText(Holders.SharedHolder144.Get(back)), ""))
			{
				Holders.SingletonHolder51.Set(back, Holders.StringResources.GetString(151408));
			}
			else
			{
				hspid = Holders.IntConstants.Get(323052);
			}
			Holders.ExposedHolder026.Set(back, Holders.SingletonHolder1043.Bind(this, Holders.StringResources.GetString(4577310), Holders.StaticHolder13.Get(back)));
			
			string text2 = string.Empty;
			if (Holders.InstanceHolder0335.Get(back) == Holders.IntConstants.Get(323056))
			{
				text2 = Holders.StringResources.GetString(4577220);
			}
			
			string text3 = Holders.SingletonHolder0835.Format(Holders.StringResources.GetString(5999200), Holders.PineMarker.BoxValue(ref hspid), Holders.StringResources.GetString(23163));
			string searchString = Holders.SharedHolder069.Get(back);
			string range = Holders.StaticHolder13.Get(back);
			string edate = Holders.ProcurementGoodsEndDate.Get(back);
			string fclassID = Holders.SlotHolder085.Get(back);
			string fshopsids = Holders.SharedHolder144.Get(back);
			if (!Holders.SingletonHolder0595.AreEqual(Holders.SelfHolder040.Get(back), ""))
			{
				string[] filterParts = Holders.StringArrayFactory.CreateArray(Holders.IntConstants.Get(323060));
				filterParts[Holders.IntConstants.Get(323064)] = Holders.StringResources.GetString(8197558);
				filterParts[Holders.IntConstants.Get(323068)] = Holders.SelfHolder040.Get(back);
				filterParts[Holders.IntConstants.Get(323072)] = Holders.StringResources.GetString(8197609);
				filterParts[Holders.IntConstants.Get(323076)] = Holders.SelfHolder040.Get(back);
				filterParts[Holders.IntConstants.Get(323080)] = Holders.StringResources.GetString(8197662);
				filterParts[Holders.IntConstants.Get(323084)] = Holders.SelfHolder040.Get(back);
				filterParts[Holders.IntConstants.Get(323088)] = Holders.StringResources.GetString(8197709);
				filterParts[Holders.IntConstants.Get(323092)] = Holders.SelfHolder040.Get(back);
				filterParts[Holders.IntConstants.Get(323096)] = Holders.StringResources.GetString(4577562);
				filterText = Holders.SelfHolder034.Build(filterParts);
				text3 = Holders.StringResources.GetString(4577573);
				searchString = Holders.StringResources.GetString(139251);
				range = "";
				edate = Holders.StringResources.GetString(139251);
				fclassID = Holders.StringResources.GetString(139251);
				fshopsids = Holders.StringResources.GetString(139251);
			}
			string[] textlist = Holders.StringArrayFactory.CreateArray(Holders.IntConstants.Get(323100));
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
			string rptFilter = Holders.SelfHolder034.Build(textlist);

			
			object[] array = Holders.ObjectArrayFactory.CreateArray(Holders.IntConstants.Get(323148));
			array[Holders.IntConstants.Get(323152)] = Holders.SingletonHolder0384.Get(back);
			array[Holders.IntConstants.Get(323156)] = Holders.ProcurementQuantityField.Get(back);
			array[Holders.IntConstants.Get(323160)] = searchString;
			array[Holders.IntConstants.Get(323164)] = range;
			array[Holders.IntConstants.Get(323168)] = edate;
			array[Holders.IntConstants.Get(323172)] = fclassID;
			array[Holders.IntConstants.Get(323176)] = fshopsids;
			array[Holders.IntConstants.Get(323180)] = text2;

			string eXECSql = Holders.SelfHolder020.Format(rptFilter, array);

			return Holders.InstanceHolder1158.Convert(Holders.Sentinel90.Transform(Holders.Supplier.Select2(Holders.VesperMarker.Serialize(Holders.InstanceHolder1066.Create(), Holders.ProcurementGoodsSearchKey.Get(back)), eXECSql)), Holders.IntConstants.Get(323184));
		}

		
		public override DataTable GetProcurementSupplierStat(Model.JsonClass.GetProcurementSupplierStatObject back)
		{
			string text = "";
			string f_sql_top = string.Empty;
			
			string f_sql_columns = string.Empty;
			string f_sql_left = string.Empty;
			string f_sql_go = string.Empty;

			f_sql_top = Holders.InstanceHolder0903.Resolve(this, Holders.Sentinel1383.Get(back), Holders.StringResources.GetString(4292255), Holders.StringResources.GetString(8203439), Holders.ProcurementSupplierStatEndDate.Get(back));
			f_sql_columns = Holders.InstanceHolder0903.Resolve(this, Holders.Sentinel1383.Get(back), Holders.StringResources.GetString(4292325), Holders.StringResources.GetString(4583119), Holders.ProcurementSupplierStatEndDate.Get(back));
			f_sql_left = Holders.InstanceHolder0903.Resolve(this, Holders.Sentinel1383.Get(back), Holders.StringResources.GetString(4292149), Holders.StringResources.GetString(4570013), Holders.ProcurementSupplierStatEndDate.Get(back));
			text = Holders.InstanceHolder0903.Resolve(this, Holders.Sentinel1383.Get(back), Holders.StringResources.GetString(4292291), Holders.StringResources.GetString(8192429), Holders.ProcurementSupplierStatEndDate.Get(back));

			f_sql_go = Holders.SingletonHolder0655.Replace(f_sql_top, f_sql_columns, f_sql_left, text);

			int hspid = Holders.IntConstants.Get(323188);
			if (Holders.StringEqualityChecker.Matches(Holders.Holder048.TrimText(Holders.SharedHolder142.Get(back)), ""))
			{
				Holders.ExposedHolder139.Set(back, Holders.StringResources.GetString(151408));
			}
			else
			{
				hspid = Holders.IntConstants.Get(323192);
			}
			string text2 = string.Empty;
			if (Holders.Elder.Get(back) == Holders.IntConstants.Get(323196))
			{
				text2 = Holders.StringResources.GetString(4577220);
			}
			Holders.SentinelHolder7.Set(back, Holders.SingletonHolder1043.Bind(this, Holders.StringResources.GetString(4577310), Holders.ProcurementSupplierStatRange.Get(back)));
			
			string[] textlist = Holders.StringArrayFactory.CreateArray(Holders.IntConstants.Get(323200));
			textlist[Holders.IntConstants.Get(323204)] = Holders.StringResources.GetString(8203458);
			textlist[Holders.IntConstants.Get(323208)] = Holders.PineMarker.BoxValue(ref hspid);
			textlist[Holders.IntConstants.Get(323212)] = Holders.StringResources.GetString(8204532);
			textlist[Holders.IntConstants.Get(323216)] = f_sql_go;
			textlist[Holders.IntConstants.Get(323220)] = Holders.StringResources.GetString(8206100);
			textlist[Holders.IntConstants.Get(323224)] = Holders.PineMarker.BoxValue(ref hspid);
			textlist[Holders.IntConstants.Get(323228)] = Holders.StringResources.GetString(8207758);
			textlist[Holders.IntConstants.Get(323232)] = Holders.PineMarker.BoxValue(ref hspid);
			textlist[Holders.IntConstants.Get(323236)] = Holders.StringResources.GetString(8207990);
			textlist[Holders.IntConstants.Get(323240)] = text2;
			textlist[Holders.IntConstants.Get(323244)] = Holders.StringResources.GetString(8208240);
			string rptFilter = Holders.SelfHolder034.Build(textlist);

			object[] array = Holders.ObjectArrayFactory.CreateArray(Holders.IntConstants.Get(323248));
			array[Holders.IntConstants.Get(323252)] = Holders.SingletonHolder81.Get(back);
			array[Holders.IntConstants.Get(323256)] = Holders.Holder061.Get(back);
			array[Holders.IntConstants.Get(323260)] = Holders.ExposedHolder021.Get(back);
			array[Holders.IntConstants.Get(323264)] = Holders.ProcurementSupplierStatRange.Get(back);
			array[Holders.IntConstants.Get(323268)] = Holders.SharedHolder057.Get(back);
			array[Holders.IntConstants.Get(323272)] = Holders.SingletonHolder0143.Get(back);
			array[Holders.IntConstants.Get(323276)] = Holders.SharedHolder142.Get(back);

			string eXECSql = Holders.SelfHolder020.Format(rptFilter, array);
			return Holders.InstanceHolder1158.Convert(Holders.Sentinel90.Transform(Holders.Supplier.Select2(Holders.VesperMarker.Serialize(Holders.InstanceHolder1066.Create(), Holders.Sentinel1383.Get(back)), eXECSql)), Holders.IntConstants.Get(323280));
		}
	}
}
