using System;
using System.Data;
using System.Text;
using System.Linq;
using Model;
using Model.JsonClass;
using DBUtility;

namespace DBUtility.PhoneInterface
{
	public partial class IxreDex_12_0: BasePhoneInterface
	{
		public override bool IsLoginUser(RootObject mode)
		{
			return Holders.IntConstants.Get(331636) != 0;
		}

		public override DataTable GetSendMessageEtypeInfo(DispatchUserGetBillObject model)
		{
			string theSql = Holders.StringResources.GetString(39445);
			if (Holders.StringEqualityChecker.Matches(Holders.SingletonHolder36.Get(model), Holders.StringResources.GetString(24413)))
			{
				theSql = Holders.StringResources.GetString(39399);
			}

			DataTable myData = Holders.InstanceHolder034.Create();
			if ((Holders.Sentinel0052.IsNullOrEmpty(Holders.Cargo.Get(model)) ? 1 : 0) == Holders.IntConstants.Get(331640))
			{
				string theRetailSql = Holders.StringResources.GetString(6481610);
				object[] objs = Holders.ObjectArrayFactory.CreateArray(Holders.IntConstants.Get(331644));
				objs[Holders.IntConstants.Get(331648)] = Holders.Cargo.Get(model);
				objs[Holders.IntConstants.Get(331652)] = Holders.SingletonHolder36.Get(model);
				objs[Holders.IntConstants.Get(331656)] = Holders.InstanceHolder1333.Get(model);
				objs[Holders.IntConstants.Get(331660)] = Holders.InstanceHolder094.Get(model);
				objs[Holders.IntConstants.Get(331664)] = theSql;
				string sql = Holders.SelfHolder020.Format(theRetailSql, objs);
				myData = Holders.InstanceHolder1158.Convert(Holders.Sentinel90.Transform(Holders.Supplier.Select2(Holders.VesperMarker.Serialize(Holders.InstanceHolder1066.Create(), Holders.StaticHolder57.Get(model)), sql)), Holders.IntConstants.Get(331668));
			}

			return myData;
		}

		public override DataTable GetBillInfo(string BillTypeID, string BillID, string DBName)
		{
			int? timeout = null;
			DataTable myData = Holders.InstanceHolder034.Create();
			string theSql = string.Empty;
			string billType = BillTypeID;
			if (Holders.StringEqualityChecker.Matches(billType, Holders.StringResources.GetString(24410)))
			{
				theSql = Holders.SelfHolder020.Format(Holders.StringResources.GetString(6484920), Holders.ObjectArrayFactory.CreateArray(Holders.IntConstants.Get(331672)));
			}
			else
			{
				theSql = Holders.SelfHolder020.Format(Holders.StringResources.GetString(6485104), Holders.ObjectArrayFactory.CreateArray(Holders.IntConstants.Get(331676)));
			}

			DbContext db = Holders.InstanceHolder076.Create(Holders.StaticHolder72.Get(), DBName);
			try
			{
				DbContext db1 = db;
				string sql = theSql;
				KeyValueParameters<string, string> param = Holders.SingletonHolder0674.Create(BillID, BillTypeID);
				Holders.NullableIntResetter.Reset(ref timeout);
				myData = Holders.SentinelHolder39.Query(db1, sql, param, null, timeout, (CommandType)Holders.IntConstants.Get(331680));
			}
			finally
			{
				if (db != null)
				{
					Holders.InstanceHolder0972.Dispose(db);
				}
			}

			return myData;
		}

		public override DataTable GetSendMessageDispatchInfo(DispatchUserGetBillObject model)
		{
			string theSql = Holders.StringResources.GetString(39445);
			if (Holders.StringEqualityChecker.Matches(Holders.SingletonHolder36.Get(model), Holders.StringResources.GetString(24413)))
			{
				theSql = Holders.StringResources.GetString(39399);
			}

			DataTable myData = Holders.InstanceHolder034.Create();
			if ((Holders.Sentinel0052.IsNullOrEmpty(Holders.Cargo.Get(model)) ? 1 : 0) == Holders.IntConstants.Get(331684))
			{
				string theRetailSql = Holders.StringResources.GetString(6485278);
				object[] objs = Holders.ObjectArrayFactory.CreateArray(Holders.IntConstants.Get(331688));
				objs[Holders.IntConstants.Get(331692)] = Holders.Cargo.Get(model);
				objs[Holders.IntConstants.Get(331696)] = Holders.SingletonHolder36.Get(model);
				objs[Holders.IntConstants.Get(331700)] = Holders.InstanceHolder1333.Get(model);
				objs[Holders.IntConstants.Get(331704)] = Holders.InstanceHolder094.Get(model);
				objs[Holders.IntConstants.Get(331708)] = theSql;
				string sql = Holders.SelfHolder020.Format(theRetailSql, objs);
				myData = Holders.InstanceHolder1158.Convert(Holders.Sentinel90.Transform(Holders.Supplier.Select2(Holders.VesperMarker.Serialize(Holders.InstanceHolder1066.Create(), Holders.StaticHolder57.Get(model)), sql)), Holders.IntConstants.Get(331712));
			}

			return myData;
		}

		public override void SendMessageWltOpenBillAssign(SendMessageOpenBill model)
		{
			if (Holders.QuiverToken.Invoke(Holders.SingletonHolder130.Count2(Holders.InstanceHolder1158.Convert(Holders.Sentinel90.Transform(Holders.Supplier.Select2(Holders.VesperMarker.Serialize(Holders.InstanceHolder1066.Create(), Holders.StaticHolder57.Get(model)), Holders.StringResources.GetString(5192963))), Holders.IntConstants.Get(331716)))) > Holders.IntConstants.Get(331720))
			{
				string customToken = "";
				if (Holders.StringEqualityChecker.Matches(Holders.SingletonHolder38.Get(model), Holders.StringResources.GetString(24413)))
				{
					customToken = Holders.StringResources.GetString(39399);
				}
				else
				{
					customToken = Holders.StringResources.GetString(39445);
				}

				if ((Holders.Sentinel0052.IsNullOrEmpty(customToken) ? 1 : 0) == Holders.IntConstants.Get(331724))
				{
					string theSql1 = Holders.Cornet.Build(Holders.StringResources.GetString(6488344), Holders.InstanceHolder1465.Get(model), Holders.SingletonHolder38.Get(model), customToken);
					DataTable myUser = Holders.InternalHolder098.Query(this, theSql1, Holders.StaticHolder57.Get(model));
					string theSql2 = Holders.Cornet.Build(Holders.StringResources.GetString(6490306), Holders.InstanceHolder1465.Get(model), Holders.SingletonHolder38.Get(model), customToken);
					DataTable mySaleUser = Holders.InternalHolder098.Query(this, theSql2, Holders.StaticHolder57.Get(model));
					SendMessageXG xgPush = Holders.Sentinel024.Create();
					SendMessageXG.SendMessageDispatchModel xgModel = Holders.InstanceHolder1433.Create();
					Holders.SharedHolder097.Set(xgModel, Holders.IntConstants.Get(331728));
					Holders.InstanceHolder0922.Set(xgModel, Holders.IntConstants.Get(331732));
					Holders.InstanceHolder1208.Set(xgModel, Holders.IntConstants.Get(331736));
					Holders.SingletonHolder56.Set(xgModel, Holders.IntConstants.Get(331740));
					Holders.SingletonHolder0875.Set(xgModel, Holders.InstanceHolder094.Get(model));
					Holders.SingletonHolder0734.Set(xgModel, Holders.EchoMarker.Get(this, Holders.InstanceHolder094.Get(model), Holders.StaticHolder57.Get(model)));
					Holders.InstanceHolder1248.Set(xgModel, Holders.StaticHolder57.Get(model));
					Holders.Sentinel0612.Set(xgModel, Holders.Holder068.Get(model));
					Holders.StaticHolder54.Set(xgModel, "");
					Holders.InstanceHolder0785.Send(xgPush, myUser, xgModel);
					xgModel = Holders.InstanceHolder1433.Create();
					Holders.SharedHolder097.Set(xgModel, Holders.IntConstants.Get(331744));
					Holders.InstanceHolder0922.Set(xgModel, Holders.IntConstants.Get(331748));
					Holders.InstanceHolder1208.Set(xgModel, Holders.IntConstants.Get(331752));
					Holders.SingletonHolder56.Set(xgModel, Holders.IntConstants.Get(331756));
					Holders.SingletonHolder0875.Set(xgModel, Holders.InstanceHolder094.Get(model));
					Holders.SingletonHolder0734.Set(xgModel, Holders.EchoMarker.Get(this, Holders.InstanceHolder094.Get(model), Holders.StaticHolder57.Get(model)));
					Holders.InstanceHolder1248.Set(xgModel, Holders.StaticHolder57.Get(model));
					Holders.Sentinel0612.Set(xgModel, Holders.Holder068.Get(model));
					Holders.StaticHolder54.Set(xgModel, "");
					Holders.InstanceHolder0785.Send(xgPush, mySaleUser, xgModel);
				}
			}
		}

		public override DataTable GetBTypeDaySaleSumReport(GetBTypeDaySaleModel Model)
		{
			string ClassrCode = Holders.StringResources.GetString(5119682);
			string TpOrgID = Holders.StringResources.GetString(35630);
			if ((Holders.Sentinel0052.IsNullOrEmpty(Holders.InstanceHolder1462.Get(Model)) ? 1 : 0) == Holders.IntConstants.Get(331760))
			{
				TpOrgID = Holders.SingletonHolder0655.Replace(TpOrgID, Holders.StringResources.GetString(5119691), EscapeSqlLiteral(Holders.InstanceHolder1462.Get(Model)), Holders.StringResources.GetString(5119722));
			}

			if ((Holders.Sentinel0052.IsNullOrEmpty(Holders.Sentinel011.Get(Model)) ? 1 : 0) == Holders.IntConstants.Get(331764))
			{
				ClassrCode = Holders.SingletonHolder0655.Replace(ClassrCode, Holders.StringResources.GetString(5093953), EscapeSqlLiteral(Holders.Sentinel011.Get(Model)), Holders.StringResources.GetString(18361));
			}

			if (Holders.Sentinel0052.IsNullOrEmpty(Holders.SentinelHolder8.Get(Model)))
			{
				string StrWarehouse = Holders.YarrowMarker.Get(this, Holders.StaticHolder57.Get(Model), Holders.InstanceHolder094.Get(Model));
				Holders.SingletonHolder129.Set(Model, StrWarehouse);
			}

			ClassrCode = Holders.SingletonHolder0655.Replace(ClassrCode, Holders.StringResources.GetString(5119755), EscapeSqlLiteral(Holders.SentinelHolder8.Get(Model)), Holders.StringResources.GetString(18361));
			string sqlPart1 = Holders.StringResources.GetString(8699952);
			string sqlPart2 = Holders.StringResources.GetString(8700176);
			string sqlPart3 = Holders.StringResources.GetString(8692387);
			string sqlPart4 = Holders.StringResources.GetString(8692464);
			string sqlPart5 = Holders.StringResources.GetString(8692543);
			string sqlPart6 = Holders.StringResources.GetString(8692632);
			string sqlPart7 = Holders.StringResources.GetString(8700400);
			string limitFilter = Holders.Sentinel144.Get(this, Holders.StaticHolder57.Get(Model));
			if ((Holders.Sentinel0052.IsNullOrEmpty(limitFilter) ? 1 : 0) == Holders.IntConstants.Get(331768))
			{
				ClassrCode = Holders.SingletonHolder0655.Replace(ClassrCode, Holders.StringResources.GetString(5093920), limitFilter, Holders.StringResources.GetString(23163));
			}

			string InputGoodsType = "";
			string InputGoodsAttr = "";
			InputGoodsType = Holders.InstanceHolder0903.Resolve(this, Holders.StaticHolder57.Get(Model), Holders.StringResources.GetString(4292325), Holders.StringResources.GetString(8692951), Holders.InstanceHolder094.Get(Model));
			InputGoodsAttr = InputGoodsType;
			string theSql = Holders.StaticHolder67.Build(this, Holders.StringResources.GetString(816484), Holders.StaticHolder57.Get(Model), ClassrCode, TpOrgID, sqlPart1, sqlPart2, sqlPart3, sqlPart4, sqlPart5, sqlPart6, sqlPart7);
			theSql = Holders.SingletonHolder0746.Join(theSql, Holders.SelfHolder020.Format(Holders.SingletonHolder0835.Format(Holders.StringResources.GetString(8790021), InputGoodsAttr, Holders.StringResources.GetString(8795013)), Holders.ObjectArrayFactory.CreateArray(Holders.IntConstants.Get(331772))));
			return Holders.InstanceHolder1158.Convert(Holders.Sentinel90.Transform(Holders.Supplier.Select2(Holders.VesperMarker.Serialize(Holders.InstanceHolder1066.Create(), Holders.StaticHolder57.Get(Model)), Holders.InstanceHolder0247.Format(theSql))), Holders.IntConstants.Get(331776));
		}
	}
}
