using System.Collections.Generic;
using System.Data;
using Holders;
using Model.JsonClass;

namespace DBUtility.PhoneInterface
{
    public partial class ElvaRex_3 : BasePhoneInterface
    {
        public override DataTable GetBTypeBrandArApTotal(BTypeBrandYSArApSumTotal uPback, ref string SumBeforeTotal, ref string SumAddTotal, ref string SumReduceTotal, ref string SumTotal, ref int count, int pageSize, int pageIndex)
        {
            string strWhe = SingletonHolder0835.Format(StringResources.GetString(5238321), SingletonHolder0806.Read(uPback), StringResources.GetString(160663));
            if ((Sentinel0052.IsNullOrEmpty(RequestFlags.Read(uPback)) ? 1 : 0) == IntConstants.Get(313160))
            {
                strWhe = SingletonHolder0655.Replace(strWhe, StringResources.GetString(5238405), RequestFlags.Read(uPback), StringResources.GetString(18361));
            }
            string sqlTable = SingletonHolder0312.Build(this, InstanceHolder96.Read(uPback), StringResources.GetString(25367), StringResources.GetString(5197040), StringResources.GetString(5197051), StringResources.GetString(5197051));
            string sqlArSel = SlotHolder079.Hash(SingletonHolder0835.Format(StringResources.GetString(7498126), sqlTable, StringResources.GetString(7498964)), Sentinel0652.Read(uPback), strWhe);
            string sqlGroup = SlotHolder079.Hash(StringResources.GetString(5270398), sqlArSel, SingletonHolder1296.Read(uPback));
            string sqlDetail = Cornet.Build(StringResources.GetString(5271354), sqlArSel, SingletonHolder1296.Read(uPback), Sentinel0652.Read(uPback));
            string sqlOrder = string.Empty;
            if (StringEqualityChecker.Matches(InstanceHolder0856.Read(uPback), StringResources.GetString(22588)))
            {
                sqlOrder = StringResources.GetString(5223138);
            }
            string sqlStatement = Cornet.Build(StringResources.GetString(5272404), sqlGroup, sqlDetail, sqlOrder);
            string sqlTotal = SingletonHolder80.Combine(StringResources.GetString(7524864), sqlStatement);
            DataTable dtTotal = InstanceHolder034.Create();
            dtTotal = InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), InstanceHolder96.Read(uPback)), sqlTotal)), IntConstants.Get(313164));
            SumBeforeTotal = InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(dtTotal), IntConstants.Get(313168)), StringResources.GetString(5225185)));
            SumAddTotal = InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(dtTotal), IntConstants.Get(313172)), StringResources.GetString(5225214)));
            SumReduceTotal = InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(dtTotal), IntConstants.Get(313176)), StringResources.GetString(5225237)));
            SumTotal = InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(dtTotal), IntConstants.Get(313180)), StringResources.GetString(4556207)));
            Dictionary<string, object> p = SingletonHolder1217.Create();
            SharedHolder53.Write(p, StringResources.GetString(28677), IntConstants.Get(313184) != 0);
            SharedHolder53.Write(p, StringResources.GetString(28702), pageIndex);
            SharedHolder53.Write(p, StringResources.GetString(28723), pageSize);
            sqlStatement = SingletonHolder0746.Join(StringResources.GetString(5274754), sqlStatement);
            return InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), InstanceHolder96.Read(uPback)), InstanceHolder0247.Format(sqlStatement))), IntConstants.Get(313188));
        }

        public override DataTable GetBTypeBrandArApTotalDetail(BTypeBrandYSArApTotalDetail uPback, ref string beforeTotal, ref int count, int pageSize, int pageIndex)
		{
            DataTable dtTotal = InstanceHolder034.Create();
            string strWhe = SingletonHolder0835.Format(StringResources.GetString(5238321), MeadowToken.Read(uPback), StringResources.GetString(160663));
            if ((Sentinel0052.IsNullOrEmpty(SingletonHolder0073.Read(uPback)) ? 1 : 0) == IntConstants.Get(313192))
            {
                strWhe = SingletonHolder0655.Replace(strWhe, StringResources.GetString(5238405), SingletonHolder0073.Read(uPback), StringResources.GetString(18361));
            }
            string sqlTable = SingletonHolder0312.Build(this, Sentinel0222.Read(uPback), StringResources.GetString(25367), StringResources.GetString(5197040), StringResources.GetString(5197051), StringResources.GetString(5197051));
            string sqlArSel = SlotHolder079.Hash(SingletonHolder0835.Format(StringResources.GetString(7525340), sqlTable, StringResources.GetString(7498964)), SingletonHolder0616.Read(uPback), strWhe);
            string sqlTotal = SlotHolder079.Hash(StringResources.GetString(7526200), sqlArSel, SprocketToken.Read(uPback));
            string sqlDetail = Cornet.Build(StringResources.GetString(5266170), sqlArSel, SprocketToken.Read(uPback), SingletonHolder0616.Read(uPback));
            string strSqlOrderBrd = SingletonHolder80.Combine(StringResources.GetString(7526984), sqlDetail);
            dtTotal = InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), Sentinel0222.Read(uPback)), sqlTotal)), IntConstants.Get(313196));
            beforeTotal = InstanceHolder0247.Format(SelfInstanceHolder057.GetCellText(InstanceHolder20.Scale(SingletonHolder130.Count2(dtTotal), IntConstants.Get(313200)), IntConstants.Get(313204)));
			Dictionary<string, object> p = SingletonHolder1217.Create();
            SharedHolder53.Write(p, StringResources.GetString(28677), IntConstants.Get(313208) != 0);
            SharedHolder53.Write(p, StringResources.GetString(28702), pageIndex);
            SharedHolder53.Write(p, StringResources.GetString(28723), pageSize);
			return InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), Sentinel0222.Read(uPback)), strSqlOrderBrd)), IntConstants.Get(313212));
		}

		public override DataTable GetTaskScheduleReport(GetTaskScheduleReportObject back, string begindate, string enddate)
		{
			string strSql = string.Empty;
			string strGro = "";
			if (StringEqualityChecker.Matches(SingletonHolder52.Read(back), StringResources.GetString(22585)))
			{
				if (StringEqualityChecker.Matches(SharedHolder088.Read(back), StringResources.GetString(4738987)))
				{
					strGro = StringResources.GetString(5309127);
				}
			}
			else
			{
				if (StringEqualityChecker.Matches(SharedHolder088.Read(back), StringResources.GetString(4738987)))
				{
					strGro = StringResources.GetString(5309200);
				}
			}
			string sqlArOrderNum = StringResources.GetString(35630);
			sqlArOrderNum = SingletonHolder0746.Join(sqlArOrderNum, InstanceHolder0903.Resolve(this, StaticHolder57.Read(back), StringResources.GetString(4292149), StringResources.GetString(5309271), InstanceHolder094.Read(back)));
			string[] sqlBefodd = StringArrayFactory.Create(IntConstants.Get(313216));
			sqlBefodd[IntConstants.Get(313220)] = StringResources.GetString(6292281);
			sqlBefodd[IntConstants.Get(313224)] = InstanceHolder1426.Build(this, ReportProjectReader.Read(back), InstanceHolder59.Read(back), InstanceHolder1077.Read(back), StringResources.GetString(18500));
			sqlBefodd[IntConstants.Get(313228)] = StringResources.GetString(5310201);
			sqlBefodd[IntConstants.Get(313232)] = InstanceHolder1426.Build(this, ReportProjectReader.Read(back), InstanceHolder59.Read(back), InstanceHolder1077.Read(back), StringResources.GetString(18509));
			sqlBefodd[IntConstants.Get(313236)] = StringResources.GetString(5310523);
			sqlBefodd[IntConstants.Get(313240)] = InstanceHolder1426.Build(this, ReportProjectReader.Read(back), InstanceHolder59.Read(back), InstanceHolder1077.Read(back), StringResources.GetString(18509));
			sqlBefodd[IntConstants.Get(313244)] = StringResources.GetString(7529318);
			sqlBefodd[IntConstants.Get(313248)] = sqlArOrderNum;
			sqlBefodd[IntConstants.Get(313252)] = StringResources.GetString(7535190);
			string sqlTemplate = SelfHolder034.Build(sqlBefodd);
			object[] sqlArgs = ObjectArrayFactory.Create(IntConstants.Get(313256));
			sqlArgs[IntConstants.Get(313260)] = EscapeSql(StaticHolder71.Read(back));
			sqlArgs[IntConstants.Get(313264)] = EscapeSql(begindate);
			sqlArgs[IntConstants.Get(313268)] = EscapeSql(enddate);
			sqlArgs[IntConstants.Get(313272)] = EscapeSql(SingletonHolder0983.Read(back));
			sqlArgs[IntConstants.Get(313276)] = EscapeSql(SelfInstanceHolder129.Read(back));
			sqlArgs[IntConstants.Get(313280)] = strGro;
			strSql = SelfHolder020.Format(sqlTemplate, sqlArgs);
			return InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), StaticHolder57.Read(back)), strSql)), IntConstants.Get(313284));
		}
    }
}
