using Holders;

namespace DBUtility.PhoneInterface
{
	public partial class ElvaRex_3 : BasePhoneInterface
	{
		public override global::System.Data.DataTable GetStockHasQtyCargoList(global::Model.JsonClass.GetStockHasQtyCargoList model)
		{
			global::System.String text = StringResources.GetString(1393674);
			if ((Sentinel0052.IsNullOrEmpty(Sentinel0203.Invoke(model)) ? 1 : 0) == IntConstants.Get(310172))
			{
				text = SingletonHolder0655.Replace(text, StringResources.GetString(4985825), Sentinel0203.Invoke(model), StringResources.GetString(28787));
			}
			if ((Sentinel0052.IsNullOrEmpty(Mandolin.Invoke(model)) ? 1 : 0) == IntConstants.Get(310176))
			{
				text = SingletonHolder0655.Replace(text, StringResources.GetString(4985860), Mandolin.Invoke(model), StringResources.GetString(18361));
			}
			if ((Sentinel0052.IsNullOrEmpty(SlotHolder006.Invoke(model)) ? 1 : 0) == IntConstants.Get(310180))
			{
				text = SingletonHolder0655.Replace(text, StringResources.GetString(4985895), SlotHolder006.Invoke(model), StringResources.GetString(18361));
			}
			if ((Sentinel0052.IsNullOrEmpty(InstanceHolder0197.Invoke(model)) ? 1 : 0) == IntConstants.Get(310184))
			{
				global::System.String[] array = StringArrayFactory.CreateArray(IntConstants.Get(310188));
				array[IntConstants.Get(310192)] = text;
				array[IntConstants.Get(310196)] = StringResources.GetString(4985932);
				array[IntConstants.Get(310200)] = InstanceHolder0197.Invoke(model);
				array[IntConstants.Get(310204)] = StringResources.GetString(4985985);
				array[IntConstants.Get(310208)] = InstanceHolder0197.Invoke(model);
				array[IntConstants.Get(310212)] = StringResources.GetString(4986036);
				array[IntConstants.Get(310216)] = InstanceHolder0197.Invoke(model);
				array[IntConstants.Get(310220)] = StringResources.GetString(4986083);
				text = SelfHolder034.Build(array);
			}
			global::System.String text2 = SingletonHolder80.Call(StringResources.GetString(4986092), text);
			return ProtectedSelfHolder134.Invoke(VesperMarker.Serialize(InstanceHolder1066.Create(), StaticHolder57.Invoke(model)), InstanceHolder0247.Format(text2), InstanceHolder034.Create());
		}
		public override global::System.Data.DataTable GetUserSignDataUserList(global::Model.JsonClass.GetUserSignDataUserListObject model)
		{
			global::System.String text = "";
			if (StringEqualityChecker.Matches(SingletonHolder1303.Invoke(model), StringResources.GetString(114708)))
			{
				text = StringResources.GetString(1393674);
			}
			else
			{
				text = SingletonHolder0835.Format(StringResources.GetString(4987238), SingletonHolder1303.Invoke(model), StringResources.GetString(18361));
			}
			global::System.String sqlCmd = SingletonHolder80.Call(StringResources.GetString(4987259), InstanceHolder094.Invoke(model));
			global::System.String text2 = "";
			PublicClassInfo publicClassInfo = SlotHolder083.Call();
			global::System.Data.DataTable dataTable = InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), StaticHolder57.Invoke(model)), InstanceHolder0247.Format(sqlCmd))), IntConstants.Get(310224));
			if (QuiverToken.Invoke(SingletonHolder130.Count2(dataTable)) > IntConstants.Get(310228))
			{
				global::System.String[] array = StringArrayFactory.CreateArray(IntConstants.Get(310232));
				array[IntConstants.Get(310236)] = StringResources.GetString(4987401);
				array[IntConstants.Get(310240)] = InstanceHolder094.Invoke(model);
				array[IntConstants.Get(310244)] = StringResources.GetString(4987879);
				array[IntConstants.Get(310248)] = InstanceHolder094.Invoke(model);
				array[IntConstants.Get(310252)] = StringResources.GetString(4988341);
				text2 = SelfHolder020.Format(SelfHolder034.Build(array), ObjectArrayFactory.CreateArray(IntConstants.Get(310256)));
			}
			else if (ProtectedSelfHolder109.Invoke(publicClassInfo, StaticHolder57.Invoke(model), InstanceHolder094.Invoke(model)))
			{
				text2 = SelfHolder020.Format(StringResources.GetString(4988436), ObjectArrayFactory.CreateArray(IntConstants.Get(310260)));
			}
			else
			{
				text2 = SingletonHolder80.Call(StringResources.GetString(4988529), InstanceHolder094.Invoke(model));
			}
			global::System.String sql = SlotHolder079.Hash(SingletonHolder0835.Format(StringResources.GetString(4988673), text2, StringResources.GetString(7386658)), text, SelfInstanceHolder091.Invoke(model));
			return ProtectedSelfHolder134.Invoke(VesperMarker.Serialize(InstanceHolder1066.Create(), StaticHolder57.Invoke(model)), InstanceHolder0247.Format(sql), InstanceHolder034.Create());
		}
		public override global::System.Data.DataTable GetOneUserSignData(global::Model.JsonClass.GetOneUserSignDataObject model, ref global::System.String SignCounts)
		{
			global::System.String text = "";
			if (StringEqualityChecker.Matches(Sentinel35.Invoke(model), StringResources.GetString(114708)))
			{
				text = StringResources.GetString(1393674);
			}
			else
			{
				text = SingletonHolder0835.Format(StringResources.GetString(4990069), Sentinel35.Invoke(model), StringResources.GetString(18361));
			}
			global::System.String sqlCmd = Cornet.Build(StringResources.GetString(4990110), SharedHolder123.Invoke(model), text, SharedHolder116.Invoke(model));
			SignCounts = InstanceHolder0247.Format(SingletonHolder0104.Invoke(VesperMarker.Serialize(InstanceHolder1066.Create(), StaticHolder57.Invoke(model)), InstanceHolder0247.Format(sqlCmd)));
			sqlCmd = Cornet.Build(StringResources.GetString(4990508), SharedHolder123.Invoke(model), text, SharedHolder116.Invoke(model));
			return ProtectedSelfHolder134.Invoke(VesperMarker.Serialize(InstanceHolder1066.Create(), StaticHolder57.Invoke(model)), InstanceHolder0247.Format(sqlCmd), InstanceHolder034.Create());
		}
		public override global::System.Data.DataTable GetAllCustomerGps(global::Model.JsonClass.PubInterModel model)
		{
			global::System.String text = "";
			text = SingletonHolder0746.Join(text, InstanceHolder0903.Resolve(this, StaticHolder57.Invoke(model), StringResources.GetString(4292325), StringResources.GetString(4991896), InstanceHolder094.Invoke(model)));
			global::System.String text2 = SelfHolder020.Format(SingletonHolder0835.Format(StringResources.GetString(4991917), text, StringResources.GetString(4992339)), ObjectArrayFactory.CreateArray(IntConstants.Get(310264)));
			return ProtectedSelfHolder134.Invoke(VesperMarker.Serialize(InstanceHolder1066.Create(), StaticHolder57.Invoke(model)), InstanceHolder0247.Format(text2), InstanceHolder034.Create());
		}
	}
}
