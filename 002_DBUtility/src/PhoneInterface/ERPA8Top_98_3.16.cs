#region

using System;
using System.Data;
using Holders;
using Model;
using Model.JsonClass;

#endregion

namespace DBUtility.PhoneInterface
{
    internal partial class ERPA8Top_98_3 : BasePhoneInterface
    {
        public override DataTable GetProcurementGoodsStat(GetProcurementGoodsStatObject back)
        {
            string Orgid = "";
            string qryParmsCondition = string.Empty;
            string defAppstatSql1 = string.Empty;
            string defAppstatSql2 = string.Empty;
            string defAppstatSql3 = string.Empty;
            string allData = string.Empty;
            string extraConditions = string.Empty;
            string taxNo = SharedHolder144.Get(back);
            string belongNo = SharedHolder069.Get(back);
            string dateTo = ProcurementGoodsEndDate.Get(back);
            string dateFrom = SlotHolder085.Get(back);
            string burderAt = string.Empty;
            qryParmsCondition = InstanceHolder0903.Resolve(this, ProcurementGoodsSearchKey.Get(back), StringResources.GetString(4292255), StringResources.GetString(4569967), Sentinel1123.Get(back));
            defAppstatSql1 = InstanceHolder0903.Resolve(this, ProcurementGoodsSearchKey.Get(back), StringResources.GetString(4292325), StringResources.GetString(4569986), Sentinel1123.Get(back));
            defAppstatSql2 = InstanceHolder0903.Resolve(this, ProcurementGoodsSearchKey.Get(back), StringResources.GetString(4292149), StringResources.GetString(4570013), Sentinel1123.Get(back));
            defAppstatSql3 = InstanceHolder0903.Resolve(this, ProcurementGoodsSearchKey.Get(back), StringResources.GetString(4292367), StringResources.GetString(4570032), Sentinel1123.Get(back));
            Orgid = InstanceHolder0903.Resolve(this, ProcurementGoodsSearchKey.Get(back), StringResources.GetString(4292291), StringResources.GetString(4570051), Sentinel1123.Get(back));
            string[] qryparms = StringArrayFactory.Create(IntConstants.Get(253532));
            qryparms[IntConstants.Get(253536)] = qryParmsCondition;
            qryparms[IntConstants.Get(253540)] = defAppstatSql1;
            qryparms[IntConstants.Get(253544)] = defAppstatSql2;
            qryparms[IntConstants.Get(253548)] = defAppstatSql3;
            qryparms[IntConstants.Get(253552)] = Orgid;
            allData = SelfHolder034.Build(qryparms);
            int filterFlag = IntConstants.Get(253556);
            if (StringEqualityChecker.Matches(Holder048.Normalize(SharedHolder144.Get(back)), ""))
            {
                taxNo = StringResources.GetString(151408);
            }
            else
            {
                filterFlag = IntConstants.Get(253560);
            }
            string groupSql = string.Empty;
            if (InstanceHolder0335.Get(back) == IntConstants.Get(253564))
            {
                groupSql = StringResources.GetString(4577220);
            }
            extraConditions = SingletonHolder0746.Join(extraConditions, SingletonHolder1043.Bind(this, StringResources.GetString(4577291), SingletonHolder1416.Get(back)));
            extraConditions = SingletonHolder0746.Join(extraConditions, SingletonHolder1043.Bind(this, StringResources.GetString(4577310), StaticHolder13.Get(back)));
            string filterSql = SingletonHolder0835.Format(StringResources.GetString(4577329), PineMarker.ToText(ref filterFlag), StringResources.GetString(23163));
            if (!SingletonHolder0595.AreEqual(SelfHolder040.Get(back), ""))
            {
                extraConditions = string.Empty;
                string[] keywordParts = StringArrayFactory.Create(IntConstants.Get(253568));
                keywordParts[IntConstants.Get(253572)] = StringResources.GetString(4471157);
                keywordParts[IntConstants.Get(253576)] = SelfHolder040.Get(back);
                keywordParts[IntConstants.Get(253580)] = StringResources.GetString(4471208);
                keywordParts[IntConstants.Get(253584)] = SelfHolder040.Get(back);
                keywordParts[IntConstants.Get(253588)] = StringResources.GetString(4471255);
                keywordParts[IntConstants.Get(253592)] = SelfHolder040.Get(back);
                keywordParts[IntConstants.Get(253596)] = StringResources.GetString(4577404);
                keywordParts[IntConstants.Get(253600)] = SelfHolder040.Get(back);
                keywordParts[IntConstants.Get(253604)] = StringResources.GetString(4577562);
                burderAt = SelfHolder034.Build(keywordParts);
                belongNo = StringResources.GetString(139251);
                dateTo = StringResources.GetString(139251);
                dateFrom = StringResources.GetString(139251);
                taxNo = StringResources.GetString(139251);
                filterSql = StringResources.GetString(4577573);
            }
            string[] sqlParts = StringArrayFactory.Create(IntConstants.Get(253608));
            sqlParts[IntConstants.Get(253612)] = StringResources.GetString(4577592);
            sqlParts[IntConstants.Get(253616)] = filterSql;
            sqlParts[IntConstants.Get(253620)] = StringResources.GetString(4579096);
            sqlParts[IntConstants.Get(253624)] = allData;
            sqlParts[IntConstants.Get(253628)] = StringResources.GetString(4580628);
            sqlParts[IntConstants.Get(253632)] = extraConditions;
            sqlParts[IntConstants.Get(253636)] = StringResources.GetString(1120278);
            sqlParts[IntConstants.Get(253640)] = filterSql;
            sqlParts[IntConstants.Get(253644)] = StringResources.GetString(4581804);
            sqlParts[IntConstants.Get(253648)] = filterSql;
            sqlParts[IntConstants.Get(253652)] = StringResources.GetString(4581931);
            sqlParts[IntConstants.Get(253656)] = burderAt;
            sqlParts[IntConstants.Get(253660)] = StringResources.GetString(4582975);
            string sqlTemplate = SelfHolder034.Build(sqlParts);
            object[] sqlArgs = ObjectArrayFactory.Create(IntConstants.Get(253664));
            sqlArgs[IntConstants.Get(253668)] = SingletonHolder0384.Get(back);
            sqlArgs[IntConstants.Get(253672)] = ProcurementQuantityField.Get(back);
            sqlArgs[IntConstants.Get(253676)] = belongNo;
            sqlArgs[IntConstants.Get(253680)] = dateTo;
            sqlArgs[IntConstants.Get(253684)] = dateFrom;
            sqlArgs[IntConstants.Get(253688)] = taxNo;
            sqlArgs[IntConstants.Get(253692)] = groupSql;
            string qrysql = SelfHolder020.Format(sqlTemplate, sqlArgs);
            return InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), ProcurementGoodsSearchKey.Get(back)), qrysql)), IntConstants.Get(253696));
        }

        public override DataTable GetProcurementSupplierStat(GetProcurementSupplierStatObject back)
        {
            string Orgid = "";
            string qryParmsCondition = string.Empty;
            string defAppstatSql1 = string.Empty;
            string defAppstatSql2 = string.Empty;
            string defAppstatSql3 = string.Empty;
            string cnt = string.Empty;
            string extraConditions = string.Empty;
            qryParmsCondition = InstanceHolder0903.Resolve(this, Sentinel1383.Get(back), StringResources.GetString(4292255), StringResources.GetString(4569967), ProcurementSupplierStatEndDate.Get(back));
            defAppstatSql1 = InstanceHolder0903.Resolve(this, Sentinel1383.Get(back), StringResources.GetString(4292325), StringResources.GetString(4583119), ProcurementSupplierStatEndDate.Get(back));
            defAppstatSql2 = InstanceHolder0903.Resolve(this, Sentinel1383.Get(back), StringResources.GetString(4292149), StringResources.GetString(4570013), ProcurementSupplierStatEndDate.Get(back));
            defAppstatSql3 = InstanceHolder0903.Resolve(this, Sentinel1383.Get(back), StringResources.GetString(4292367), StringResources.GetString(4570032), ProcurementSupplierStatEndDate.Get(back));
            Orgid = InstanceHolder0903.Resolve(this, Sentinel1383.Get(back), StringResources.GetString(4292291), StringResources.GetString(4570051), ProcurementSupplierStatEndDate.Get(back));
            string[] qryparms = StringArrayFactory.Create(IntConstants.Get(253700));
            qryparms[IntConstants.Get(253704)] = qryParmsCondition;
            qryparms[IntConstants.Get(253708)] = defAppstatSql1;
            qryparms[IntConstants.Get(253712)] = defAppstatSql2;
            qryparms[IntConstants.Get(253716)] = defAppstatSql3;
            qryparms[IntConstants.Get(253720)] = Orgid;
            cnt = SelfHolder034.Build(qryparms);
            int filterFlag = IntConstants.Get(253724);
            if (StringEqualityChecker.Matches(Holder048.Normalize(SharedHolder142.Get(back)), ""))
            {
                ExposedHolder139.Set(back, StringResources.GetString(151408));
            }
            else
            {
                filterFlag = IntConstants.Get(253728);
            }
            string groupSql = string.Empty;
            if (Elder.Get(back) == IntConstants.Get(253732))
            {
                groupSql = StringResources.GetString(4583138);
            }
            extraConditions = SingletonHolder0746.Join(extraConditions, SingletonHolder1043.Bind(this, StringResources.GetString(4577291), SentinelHolder119.Get(back)));
            extraConditions = SingletonHolder0746.Join(extraConditions, SingletonHolder1043.Bind(this, StringResources.GetString(4577310), ProcurementSupplierStatRange.Get(back)));
            string[] sqlParts = StringArrayFactory.Create(IntConstants.Get(253736));
            sqlParts[IntConstants.Get(253740)] = StringResources.GetString(4583173);
            sqlParts[IntConstants.Get(253744)] = PineMarker.ToText(ref filterFlag);
            sqlParts[IntConstants.Get(253748)] = StringResources.GetString(4584305);
            sqlParts[IntConstants.Get(253752)] = cnt;
            sqlParts[IntConstants.Get(253756)] = StringResources.GetString(4586113);
            sqlParts[IntConstants.Get(253760)] = PineMarker.ToText(ref filterFlag);
            sqlParts[IntConstants.Get(253764)] = StringResources.GetString(4587631);
            sqlParts[IntConstants.Get(253768)] = PineMarker.ToText(ref filterFlag);
            sqlParts[IntConstants.Get(253772)] = StringResources.GetString(4587857);
            string sqlTemplate = SelfHolder034.Build(sqlParts);
            object[] sqlArgs = ObjectArrayFactory.Create(IntConstants.Get(253776));
            sqlArgs[IntConstants.Get(253780)] = SingletonHolder81.Get(back);
            sqlArgs[IntConstants.Get(253784)] = Holder061.Get(back);
            sqlArgs[IntConstants.Get(253788)] = ExposedHolder021.Get(back);
            sqlArgs[IntConstants.Get(253792)] = SharedHolder057.Get(back);
            sqlArgs[IntConstants.Get(253796)] = SingletonHolder0143.Get(back);
            sqlArgs[IntConstants.Get(253800)] = SharedHolder142.Get(back);
            sqlArgs[IntConstants.Get(253804)] = extraConditions;
            sqlArgs[IntConstants.Get(253808)] = groupSql;
            string qrysql = SelfHolder020.Format(sqlTemplate, sqlArgs);
            return InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), Sentinel1383.Get(back)), qrysql)), IntConstants.Get(253812));
        }

        public override string GetTimes(string DbName)
        {
            string aId = Sentinel0603.Read(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), StringResources.GetString(4588807), IntConstants.Get(253896));
            if (InstanceHolder0575.Count2(aId) == IntConstants.Get(253900))
                return StringResources.GetString(28622);
            return aId;
        }
    }
}
