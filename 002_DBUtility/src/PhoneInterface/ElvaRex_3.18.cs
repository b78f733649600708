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
			text2 = InstanceHolder0903.Resolve(this, Sentinel1383.Read(back), StringResources.GetString(4292255), StringResources.GetString(4569967), ProcurementSupplierStatEndDate.Read(back));
			text3 = InstanceHolder0903.Resolve(this, Sentinel1383.Read(back), StringResources.GetString(4292325), StringResources.GetString(4583119), ProcurementSupplierStatEndDate.Read(back));
			text5 = InstanceHolder0903.Resolve(this, Sentinel1383.Read(back), StringResources.GetString(4292149), StringResources.GetString(4570013), ProcurementSupplierStatEndDate.Read(back));
			text = InstanceHolder0903.Resolve(this, Sentinel1383.Read(back), StringResources.GetString(4292291), StringResources.GetString(4570051), ProcurementSupplierStatEndDate.Read(back));
			string[] array = StringArrayFactory.Create(IntConstants.Get(305128));
			array[IntConstants.Get(305132)] = text2;
			array[IntConstants.Get(305136)] = text3;
			array[IntConstants.Get(305140)] = text5;
			array[IntConstants.Get(305144)] = text6;
			array[IntConstants.Get(305148)] = text;
			string value = SelfHolder034.Build(array);
			int num = IntConstants.Get(305152);
			if (StringEqualityChecker.Matches(Holder048.TrimText(SharedHolder142.Read(back)), string.Empty))
			{
				ExposedHolder139.Write(back, StringResources.GetString(151408));
			}
			else
			{
				num = IntConstants.Get(305156);
			}
			string msg = string.Empty;
			if (Elder.Read(back) == IntConstants.Get(305160))
			{
				msg = StringResources.GetString(7186853);
			}
			SentinelHolder7.Write(back, SingletonHolder1043.Bind(this, StringResources.GetString(4577310), ProcurementSupplierStatRange.Read(back)));
			string[] array2 = StringArrayFactory.Create(IntConstants.Get(305164));
			array2[IntConstants.Get(305168)] = StringResources.GetString(7192047);
			array2[IntConstants.Get(305172)] = PineMarker.BoxValue(ref num);
			array2[IntConstants.Get(305176)] = StringResources.GetString(4584305);
			array2[IntConstants.Get(305180)] = value;
			array2[IntConstants.Get(305184)] = StringResources.GetString(7193179);
			array2[IntConstants.Get(305188)] = PineMarker.BoxValue(ref num);
			array2[IntConstants.Get(305192)] = StringResources.GetString(7194567);
			array2[IntConstants.Get(305196)] = PineMarker.BoxValue(ref num);
			array2[IntConstants.Get(305200)] = StringResources.GetString(7194793);
			string sql = SelfHolder034.Build(array2);
			object[] customParam = ObjectArrayFactory.Create(IntConstants.Get(305204));
			customParam[IntConstants.Get(305208)] = SingletonHolder81.Read(back);
			customParam[IntConstants.Get(305212)] = Holder061.Read(back);
			customParam[IntConstants.Get(305216)] = ExposedHolder021.Read(back);
			customParam[IntConstants.Get(305220)] = ProcurementSupplierStatRange.Read(back);
			customParam[IntConstants.Get(305224)] = SharedHolder057.Read(back);
			customParam[IntConstants.Get(305228)] = SingletonHolder0143.Read(back);
			customParam[IntConstants.Get(305232)] = SharedHolder142.Read(back);
			customParam[IntConstants.Get(305236)] = msg;
			string sqlConnection = SelfHolder020.Format(sql, customParam);
			return InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), Sentinel1383.Read(back)), sqlConnection)), IntConstants.Get(305240));
		}

		public override DataTable GetSaleDetailReport(GetSaleDetailReportRootObject m)
		{
			string text = string.Empty;
			string text2 = string.Empty;
			string text3 = string.Empty;
			string text4 = string.Empty;
			string text5 = ProtectedSelfHolder127.Read(m);
			if (StringEqualityChecker.Matches(text5, StringResources.GetString(22588)))
			{
				text3 = StringResources.GetString(4754395);
			}
			else if (StringEqualityChecker.Matches(text5, StringResources.GetString(114708)))
			{
				text3 = StringResources.GetString(4754494);
			}
			else if (StringEqualityChecker.Matches(text5, StringResources.GetString(114722)))
			{
				text3 = StringResources.GetString(4754599);
			}
			else if (StringEqualityChecker.Matches(text5, StringResources.GetString(24680)))
			{
				text3 = StringResources.GetString(4754702);
			}
			else if (StringEqualityChecker.Matches(text5, StringResources.GetString(114747)))
			{
				text3 = StringResources.GetString(4754815);
			}
			else if (StringEqualityChecker.Matches(text5, StringResources.GetString(24444)))
			{
				text3 = StringResources.GetString(4754936);
			}
			else
			{
				text3 = StringResources.GetString(4755027);
			}
			text4 = SingletonHolder0746.Join(text4, InstanceHolder0903.Resolve(this, StaticHolder57.Read(m), StringResources.GetString(4292255), StringResources.GetString(4751559), InstanceHolder094.Read(m)));
			text4 = SingletonHolder0746.Join(text4, InstanceHolder0903.Resolve(this, StaticHolder57.Read(m), StringResources.GetString(4292325), StringResources.GetString(4739221), InstanceHolder094.Read(m)));
			text4 = SingletonHolder0746.Join(text4, InstanceHolder0903.Resolve(this, StaticHolder57.Read(m), StringResources.GetString(4292149), StringResources.GetString(4739254), InstanceHolder094.Read(m)));
			text4 = SingletonHolder0746.Join(text4, InstanceHolder0903.Resolve(this, StaticHolder57.Read(m), StringResources.GetString(4292183), StringResources.GetString(4550172), InstanceHolder094.Read(m)));
			text4 = SingletonHolder0746.Join(text4, InstanceHolder0903.Resolve(this, StaticHolder57.Read(m), StringResources.GetString(4292291), StringResources.GetString(7195219), InstanceHolder094.Read(m)));
			string[] array = StringArrayFactory.Create(IntConstants.Get(305748));
			array[IntConstants.Get(305752)] = text2;
			array[IntConstants.Get(305756)] = StringResources.GetString(4755149);
			array[IntConstants.Get(305760)] = BillReader.Read(m);
			array[IntConstants.Get(305764)] = StringResources.GetString(4739372);
			array[IntConstants.Get(305768)] = InstanceHolder0233.Read(m);
			array[IntConstants.Get(305772)] = StringResources.GetString(28787);
			text2 = SelfHolder034.Build(array);
			if ((Sentinel0052.IsNullOrEmpty(SingletonHolder105.Read(m)) ? 1 : 0) == IntConstants.Get(305776))
			{
				text2 = SingletonHolder0655.Replace(text2, StringResources.GetString(4755194), SingletonHolder105.Read(m), StringResources.GetString(396578));
			}
			if ((Sentinel0052.IsNullOrEmpty(SentinelHolder122.Read(m)) ? 1 : 0) == IntConstants.Get(305780))
			{
				text2 = SingletonHolder0655.Replace(text2, StringResources.GetString(4292714), EscapeSqlText(SentinelHolder122.Read(m)), StringResources.GetString(396578));
			}
			if ((Sentinel0052.IsNullOrEmpty(SingletonHolder0805.Read(m)) ? 1 : 0) == IntConstants.Get(305784))
			{
				text2 = SingletonHolder0655.Replace(text2, StringResources.GetString(4739417), EscapeSqlText(SingletonHolder0805.Read(m)), StringResources.GetString(396578));
			}
			text2 = SingletonHolder0746.Join(text2, SingletonHolder1043.Bind(this, StringResources.GetString(4550172), SentinelHolder115.Read(m)));
			if ((Sentinel0052.IsNullOrEmpty(SingletonHolder1062.Read(m)) ? 1 : 0) == IntConstants.Get(305788))
			{
				text2 = SingletonHolder0655.Replace(text2, StringResources.GetString(4550347), EscapeSqlText(SingletonHolder1062.Read(m)), StringResources.GetString(396578));
			}
			if (SingletonHolder0834.Read(m) == IntConstants.Get(305792))
			{
				text2 = SingletonHolder0746.Join(text2, StringResources.GetString(6023325));
			}
			text = SingletonHolder80.Concat(SingletonHolder0835.Format(StringResources.GetString(7203354), text4, StringResources.GetString(7205514)), SingletonHolder0746.Join(text2, text3));
			return InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), StaticHolder57.Read(m)), text)), IntConstants.Get(305796));
		}
	}
}
