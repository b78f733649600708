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
			string text = "";
			string text3 = "";
			string text4 = "";
			text3 = SingletonHolder0746.Join(text3, StringResources.GetString(3712482));
			if ((Sentinel0052.IsNullOrEmpty(SingletonHolder91.Get(data)) ? 1 : 0) == IntConstants.Get(215496))
			{
				text4 = SingletonHolder0746.Join(text4, StringResources.GetString(2224008));
			}
			if ((Sentinel0052.IsNullOrEmpty(SingletonHolder1355.Get(data)) ? IntConstants.Get(215504) : ((Sentinel0052.IsNullOrEmpty(Sentinel067.Get(data)) ? 1 : 0) == IntConstants.Get(215500) ? 1 : 0)) != 0)
			{
				text3 = SingletonHolder0746.Join(text3, StringResources.GetString(3712561));
			}
			if ((Sentinel0052.IsNullOrEmpty(Osprey.Get(data)) ? IntConstants.Get(215512) : ((Sentinel0052.IsNullOrEmpty(Sentinel055.Get(data)) ? 1 : 0) == IntConstants.Get(215508) ? 1 : 0)) != 0)
			{
				text4 = SingletonHolder0746.Join(text4, StringResources.GetString(1211344));
			}
			if (InstanceHolder1232.Get(data) == IntConstants.Get(215516))
			{
				text4 = SingletonHolder0746.Join(text4, StringResources.GetString(1211490));
			}
			else if (InstanceHolder1232.Get(data) == IntConstants.Get(215520))
			{
				text4 = SingletonHolder0746.Join(text4, StringResources.GetString(1211553));
			}
			if (BillCategoryReader.Read(data) == IntConstants.Get(215524))
			{
				text4 = SingletonHolder0746.Join(text4, SelfHolder020.Format(StringResources.GetString(1211616), ObjectArrayFactory.CreateArray(IntConstants.Get(215528))));
			}
			else if (BillCategoryReader.Read(data) == IntConstants.Get(215532))
			{
				if ((Sentinel0052.IsNullOrEmpty(ApprovalFlagReader.Read(data)) ? 1 : 0) == IntConstants.Get(215536))
				{
					text4 = SingletonHolder0746.Join(text4, SelfHolder020.Format(StringResources.GetString(1213588), ObjectArrayFactory.CreateArray(IntConstants.Get(215540))));
				}
				else
				{
					text4 = SingletonHolder0746.Join(text4, SelfHolder020.Format(StringResources.GetString(1215580), ObjectArrayFactory.CreateArray(IntConstants.Get(215544))));
				}
			}
			text3 = SingletonHolder0746.Join(text3, SingletonHolder29.Build(this, IntConstants.Get(215548) != 0, StringResources.GetString(1217550), StringResources.GetString(1465255), InstanceHolder1356.Get(data)));
			text3 = SingletonHolder0746.Join(text3, SingletonHolder29.Build(this, IntConstants.Get(215552) != 0, StringResources.GetString(119805), StringResources.GetString(2224496), InstanceHolder0804.Get(data)));
			text3 = SingletonHolder0746.Join(text3, SingletonHolder29.Build(this, IntConstants.Get(215556) != 0, StringResources.GetString(119805), StringResources.GetString(2125496), Kiln.Get(data)));
			text4 = SingletonHolder0746.Join(text4, WhereClauseBuilder.Build(this, IntConstants.Get(215560) != 0, StringResources.GetString(119805), StringResources.GetString(1217624), OperatorIdReader.Read(data)));
			if ((Sentinel0052.IsNullOrEmpty(InstanceHolder0835.Get(data)) ? 1 : 0) == IntConstants.Get(215564))
			{
				text3 = SingletonHolder0746.Join(text3, StringResources.GetString(2224517));
			}
			SqlParameter[] parameterValue = SqlParameterArrayFactory.CreateArray(IntConstants.Get(215568));
			parameterValue[IntConstants.Get(215572)] = InstanceHolder0927.Create(StringResources.GetString(1217708), ExposedHolder051.Get(data));
			parameterValue[IntConstants.Get(215576)] = InstanceHolder0927.Create(StringResources.GetString(1217743), SingletonHolder91.Get(data));
			parameterValue[IntConstants.Get(215580)] = InstanceHolder0927.Create(StringResources.GetString(1217790), SingletonHolder1355.Get(data));
			parameterValue[IntConstants.Get(215584)] = InstanceHolder0927.Create(StringResources.GetString(1217821), Sentinel067.Get(data));
			parameterValue[IntConstants.Get(215588)] = InstanceHolder0927.Create(StringResources.GetString(1217848), SingletonHolder0746.Join(Osprey.Get(data), StringResources.GetString(1217887)));
			parameterValue[IntConstants.Get(215592)] = InstanceHolder0927.Create(StringResources.GetString(1217900), SingletonHolder0746.Join(Sentinel055.Get(data), StringResources.GetString(1217935)));
			parameterValue[IntConstants.Get(215596)] = InstanceHolder0927.Create(StringResources.GetString(1217948), ApprovalFlagReader.Read(data));
			parameterValue[IntConstants.Get(215600)] = InstanceHolder0927.Create(StringResources.GetString(1217971), SingletonHolder0835.Format(StringResources.GetString(139251), InstanceHolder0835.Get(data), StringResources.GetString(139251)));
			SqlParameter[] parameters = parameterValue;
			string sql = StringResources.GetString(3712678);
			object[] obj = ObjectArrayFactory.CreateArray(IntConstants.Get(215604));
			obj[IntConstants.Get(215608)] = text3;
			obj[IntConstants.Get(215612)] = text4;
			obj[IntConstants.Get(215616)] = InstanceHolder1323.Get(data);
			obj[IntConstants.Get(215620)] = (SingletonHolder1177.Get(data) - IntConstants.Get(215624)) * InstanceHolder1323.Get(data);
			obj[IntConstants.Get(215628)] = text;
			string sqlstring = SelfHolder020.Format(sql, obj);
			DataSet dataSet = InstanceHolder072.Query(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), sqlstring, parameters);
			DataTable dataTable = InstanceHolder1158.Convert(Sentinel90.Transform(dataSet), IntConstants.Get(215632));
			Total = (int)SelfInstanceHolder057.GetCellText(InstanceHolder20.Scale(SingletonHolder130.Count2(dataTable), IntConstants.Get(215636)), IntConstants.Get(215640));
			return InstanceHolder1158.Convert(Sentinel90.Transform(dataSet), IntConstants.Get(215644));
		}
	}
}
