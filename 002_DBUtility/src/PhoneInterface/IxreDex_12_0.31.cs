using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Web.Security;
using System.IO;
using System.Data.OleDb;
using Model;
using Newtonsoft.Json;
using DBUtility.PhoneInterface;
using Model.JsonClass;
using Holders;
using JsonClass = Model.JsonClass;

namespace DBUtility.PhoneInterface
{
	public partial class IxreDex_12_0 : BasePhoneInterface
	{
		public override DataTable GetEmpSaleCollectionReport(JsonClass.EmpSaleCollectionReportModel escrm, ref string SumSaleTotal, ref string SumCollectionTotal, ref string SumARTotal)
		{
			DataTable dataTable = InstanceHolder034.Create();
			IDataParameter[] parameters = DataParameterArrayFactory.CreateArray(IntConstants.Get(326184));
			parameters[IntConstants.Get(326188)] = InstanceHolder0927.CreateParameter(StringResources.GetString(4787845), SingletonHolder1203.GetValue(escrm));
			parameters[IntConstants.Get(326192)] = InstanceHolder0927.CreateParameter(StringResources.GetString(4492261), SingletonHolder1024.GetValue(escrm));
			parameters[IntConstants.Get(326196)] = InstanceHolder0927.CreateParameter(StringResources.GetString(4492282), InstanceHolder122.GetValue(escrm));
			parameters[IntConstants.Get(326200)] = InstanceHolder0927.CreateParameter(StringResources.GetString(4787862), SingletonHolder1013.GetValue(escrm));
			parameters[IntConstants.Get(326204)] = InstanceHolder0927.CreateParameter(StringResources.GetString(4787881), SharedHolder1112.GetValue(escrm));
			parameters[IntConstants.Get(326208)] = InstanceHolder0927.CreateParameter(StringResources.GetString(4787919), RemarkReader.Read(escrm));
			string flagValue;
			if (!StringEqualityChecker.Matches(InstanceHolder0215.GetValue(escrm), StringResources.GetString(22585)))
			{
				flagValue = "";
			}
			else
			{
				flagValue = StringResources.GetString(4739180);
			}
			parameters[IntConstants.Get(326212)] = InstanceHolder0927.CreateParameter(StringResources.GetString(4787940), flagValue);
			dataTable = WalnutToken.Execute(VesperMarker.Serialize(InstanceHolder1066.Create(), InstanceHolder1418.GetValue(escrm)), StringResources.GetString(4787959), parameters, dataTable);
			decimal arTotal = default(decimal);
			DecimalResetter.Reset(ref arTotal);
			decimal collectionTotal = default(decimal);
			DecimalResetter.Reset(ref collectionTotal);
			decimal saleTotal = default(decimal);
			DecimalResetter.Reset(ref saleTotal);
			if (QuiverToken.GetCount(SingletonHolder130.Count2(dataTable)) > IntConstants.Get(326216))
			{
				if (InstanceHolder1199.Check(SlotHolder026.GetColumns(dataTable), StringResources.GetString(8380049)))
				{
					return DataTableHolder.Table;
				}
				for (int i = IntConstants.Get(326220); i < QuiverToken.GetCount(SingletonHolder130.Count2(dataTable)); i += IntConstants.Get(326224))
				{
					arTotal = DecimalAdder.Add(arTotal, InstanceHolder510.Parse(InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(dataTable), i), StringResources.GetString(4788093)))));
					collectionTotal = DecimalAdder.Add(collectionTotal, DecimalAdder.Add(
						InstanceHolder510.Parse(InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(dataTable), i), StringResources.GetString(4788055)))),
						InstanceHolder510.Parse(InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(dataTable), i), StringResources.GetString(4788074))))));
					saleTotal = DecimalAdder.Add(saleTotal, InstanceHolder510.Parse(InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(dataTable), i), StringResources.GetString(8380058)))));
				}
			}
			SumARTotal = EmptyHolder006.ToText(ref arTotal);
			SumSaleTotal = EmptyHolder006.ToText(ref saleTotal);
			SumCollectionTotal = EmptyHolder006.ToText(ref collectionTotal);
			return dataTable;
		}

		public override DataTable GetPTypeStockQty(JsonClass.GetPTypeStockQtyObject back)
		{
			InstanceHolder74.Apply(back, SingletonHolder0835.Format(StringResources.GetString(18361), InstanceHolder1375.Read(SingletonHolder1422.GetValue(back), StringResources.GetString(18350), StringResources.GetString(64599)), StringResources.GetString(18361)));
			string empty = "";
			string arg = string.Empty;
			string value = string.Empty;
			if ((Sentinel0052.IsNullOrEmpty(SingletonHolder1422.GetValue(back)) ? 1 : 0) == IntConstants.Get(326724))
			{
				string[] value2 = StringArrayFactory.CreateArray(IntConstants.Get(326728));
				value2[IntConstants.Get(326732)] = value;
				value2[IntConstants.Get(326736)] = StringResources.GetString(7698574);
				value2[IntConstants.Get(326740)] = SingletonHolder1422.GetValue(back);
				value2[IntConstants.Get(326744)] = StringResources.GetString(7698619);
				value2[IntConstants.Get(326748)] = SingletonHolder1422.GetValue(back);
				value2[IntConstants.Get(326752)] = StringResources.GetString(7698700);
				value = SelfHolder034.Build(value2);
			}
			arg = StringResources.GetString(8257920);
			if ((Sentinel0052.IsNullOrEmpty(ExposedHolder097.GetValue(back)) ? 1 : 0) == IntConstants.Get(326756))
			{
				arg = StringResources.GetString(8258264);
				value = SingletonHolder0655.Replace(value, StringResources.GetString(7699589), EscapeSqlLiteral(ExposedHolder097.GetValue(back)), StringResources.GetString(28787));
			}
			value = SingletonHolder0746.Join(value, SingletonHolder1043.Bind(this, StringResources.GetString(7701025), InstanceHolder0163.GetValue(back)));
			empty = SlotHolder079.Hash(StringResources.GetString(8383367), arg, value);
			return InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), InstanceHolder068.GetValue(back)), empty)), IntConstants.Get(326760));
		}

		public override DataTable GetBTypeBrandArApTotalDetail(JsonClass.BTypeBrandYSArApTotalDetail m, ref string beforeTotal, ref int count, int pageSize, int pageIndex)
		{
			DataSet dataSet = SlotHolder098.Create();
			string empty = string.Empty;
			string value = string.Empty;
			if ((Sentinel0052.IsNullOrEmpty(SingletonHolder0073.GetValue(m)) ? 1 : 0) == IntConstants.Get(327544))
			{
				value = SingletonHolder0835.Format(StringResources.GetString(8394769), EscapeSqlLiteral(SingletonHolder0073.GetValue(m)), StringResources.GetString(160663));
			}
			string cmdText = StringResources.GetString(8394828);
			object[] array = ObjectArrayFactory.CreateArray(IntConstants.Get(327548));
			array[IntConstants.Get(327552)] = EscapeSqlLiteral(SprocketToken.GetValue(m));
			array[IntConstants.Get(327556)] = EscapeSqlLiteral(SingletonHolder0616.GetValue(m));
			array[IntConstants.Get(327560)] = EscapeSqlLiteral(MeadowToken.GetValue(m));
			array[IntConstants.Get(327564)] = Sentinel93.Invoke(this, StringResources.GetString(24335), StringResources.GetString(8398400));
			array[IntConstants.Get(327568)] = value;
			empty = SelfHolder020.Format(cmdText, array);
			dataSet = Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), Sentinel0222.GetValue(m)), InstanceHolder0247.Format(empty));
			if (QuiverToken.GetCount(SingletonHolder130.Count2(InstanceHolder1158.Convert(Sentinel90.Transform(dataSet), IntConstants.Get(327572)))) > IntConstants.Get(327576))
			{
				beforeTotal = InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(InstanceHolder1158.Convert(Sentinel90.Transform(dataSet), IntConstants.Get(327580))), IntConstants.Get(327584)), StringResources.GetString(8398431)));
			}
			else
			{
				beforeTotal = StringResources.GetString(22585);
			}
			return InstanceHolder1158.Convert(Sentinel90.Transform(dataSet), IntConstants.Get(327588));
		}
	}
}
