using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using Model.JsonClass;
using Holders;

namespace DBUtility.PhoneInterface

{
    public partial class IxreDex_12_0 : BasePhoneInterface
    {
        public override DataTable GetStockAreaReport(GetStockAreaReportRootObject m, ref string SumAuxUnitQty)
        {
            string strSql = string.Empty; string strWhere = string.Empty;
            string WhereInvType = string.Empty;
            string QueryType1 = StringResources.GetString(8257920);
            string QueryType3 = string.Empty;
            string UnitQtyField = string.Empty;
            string AuxUnitCondition = string.Empty;
            string InvTypeList = SingletonHolder0454.GetValue(m);

            if (StringEqualityChecker.Matches(InvTypeList, StringResources.GetString(22588)))
            {
                WhereInvType = StringResources.GetString(4739011);
            }
            else if (StringEqualityChecker.Matches(InvTypeList, StringResources.GetString(114708)))
            {
                WhereInvType = StringResources.GetString(8257947);
            }
            else if (StringEqualityChecker.Matches(InvTypeList, StringResources.GetString(114722)))
            {
                WhereInvType = StringResources.GetString(8257984);
            }
            else if (StringEqualityChecker.Matches(InvTypeList, StringResources.GetString(24680)))
            {
                WhereInvType = StringResources.GetString(8258017);
            }
            else if (StringEqualityChecker.Matches(InvTypeList, StringResources.GetString(114747)))
            {
                WhereInvType = StringResources.GetString(8258058);
            }
            else if (StringEqualityChecker.Matches(InvTypeList, StringResources.GetString(24444)))
            {
                WhereInvType = StringResources.GetString(8258125);
            }

            bool isDefaultUnit = InstanceHolder0055.Check(this, StaticHolder57.GetValue(m), InstanceHolder094.GetValue(m));
            bool useUnitField = InstanceHolder0036.Check(this, StaticHolder57.GetValue(m), InstanceHolder094.GetValue(m))
                ? IntConstants.Get(324156) != 0
                : (isDefaultUnit ? 1 : 0) == IntConstants.Get(324152);
            if (useUnitField)
            {
                UnitQtyField = InstanceHolder0903.Resolve(this, StaticHolder57.GetValue(m), StringResources.GetString(4292183), StringResources.GetString(8258200), InstanceHolder094.GetValue(m));
                if (StringEqualityChecker.Matches(SingletonHolder0472.GetValue(m), StringResources.GetString(22588)))
                {
                    AuxUnitCondition = AuxUnitQuery.Query(this, StaticHolder57.GetValue(m), InstanceHolder094.GetValue(m));
                    bool hasAuxUnit = SingletonHolder0452.Check(this, StaticHolder57.GetValue(m));
                    if ((hasAuxUnit ? 1 : 0) == IntConstants.Get(324160))
                    {
                        if ((Sentinel0052.IsNullOrEmpty(AuxUnitCondition) ? 1 : 0) == IntConstants.Get(324164))
                        {
                            UnitQtyField = "";
                            strWhere = SingletonHolder0835.Format(StringResources.GetString(8258221), InstanceHolder1375.Read(AuxUnitCondition, StringResources.GetString(18350), StringResources.GetString(64599)), StringResources.GetString(222094));
                        }
                    }
                }
            }

            if ((Sentinel0052.IsNullOrEmpty(InstanceHolder0805.GetValue(m)) ? 1 : 0) == IntConstants.Get(324168))
            {
                QueryType1 = StringResources.GetString(8258264);
                QueryType3 = SingletonHolder0835.Format(StringResources.GetString(8258307), InstanceHolder0805.GetValue(m), StringResources.GetString(28787));
            }

            strWhere = SingletonHolder0746.Join(strWhere, SingletonHolder1043.Bind(this, StringResources.GetString(8258346), SentinelHolder4.GetValue(m)));

            string[] sqlParts = StringArrayFactory.CreateArray(IntConstants.Get(324172));
            sqlParts[IntConstants.Get(324176)] = StringResources.GetString(8258369);
            sqlParts[IntConstants.Get(324180)] = pricelen;
            sqlParts[IntConstants.Get(324184)] = StringResources.GetString(8260729);
            sqlParts[IntConstants.Get(324188)] = UnitQtyField;
            sqlParts[IntConstants.Get(324192)] = StringResources.GetString(8261421);
            string sqlTemplate = SelfHolder034.Build(sqlParts);

            object[] sqlArgs = ObjectArrayFactory.CreateArray(IntConstants.Get(324196));
            sqlArgs[IntConstants.Get(324200)] = QueryType1;
            sqlArgs[IntConstants.Get(324204)] = QueryType3;
            sqlArgs[IntConstants.Get(324208)] = InstanceHolder0126.GetValue(m);
            sqlArgs[IntConstants.Get(324212)] = SingletonHolder0746.Join(strWhere, WhereInvType);
            strSql = SelfHolder020.Format(sqlTemplate, sqlArgs);

            string strBillSql = SingletonHolder0746.Join(strSql, StringResources.GetString(4491549));
            string strSumSql = SingletonHolder0746.Join(strSql, SelfHolder020.Format(StringResources.GetString(8262819), ObjectArrayFactory.CreateArray(IntConstants.Get(324216))));

            DataTable dtSum = InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), StaticHolder57.GetValue(m)), strSumSql)), IntConstants.Get(324220));
            if (QuiverToken.ToInt32(SingletonHolder130.Count2(dtSum)) > IntConstants.Get(324224))
            {
                SumAuxUnitQty = InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(dtSum), IntConstants.Get(324228)), StringResources.GetString(4492234)));
            }
            return InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), StaticHolder57.GetValue(m)), strBillSql)), IntConstants.Get(324232));
        }

        public override DataTable GetStockDetailReport(GetStockDetailReportRootObject m, ref string BeforeData)
        {
            string strSql = string.Empty;
            string strWhereSpecialInvType = string.Empty;
            string strWhere = string.Empty;
            DataTable dt = new DataTable();
            SqlParameter[] paras;
            string InvTypeList = SelfHolder058.GetValue(m);

            if (StringEqualityChecker.Matches(InvTypeList, StringResources.GetString(22588)))
            {
                strWhereSpecialInvType = StringResources.GetString(4492409);
            }
            else if (StringEqualityChecker.Matches(InvTypeList, StringResources.GetString(114708)))
            {
                strWhereSpecialInvType = StringResources.GetString(4492450);
            }
            else if (StringEqualityChecker.Matches(InvTypeList, StringResources.GetString(114747)))
            {
                strWhereSpecialInvType = StringResources.GetString(4492481);
            }
            else if (StringEqualityChecker.Matches(InvTypeList, StringResources.GetString(24444)))
            {
                strWhereSpecialInvType = StringResources.GetString(4492532);
            }
            else
            {
                strWhereSpecialInvType = StringResources.GetString(8264313);
            }

            strWhere = SingletonHolder0746.Join(strWhere, InstanceHolder0903.Resolve(this, StaticHolder57.GetValue(m), StringResources.GetString(4292325), StringResources.GetString(4492384), InstanceHolder094.GetValue(m)));
            strSql = SelfHolder020.Format(StringResources.GetString(8264360), ObjectArrayFactory.CreateArray(IntConstants.Get(324236)));

            SqlParameter[] beforeParas = SqlParameterArrayFactory.CreateArray(IntConstants.Get(324240));
            beforeParas[IntConstants.Get(324244)] = InstanceHolder0927.Create(StringResources.GetString(8269770), SingletonHolder0366.GetValue(m));
            beforeParas[IntConstants.Get(324248)] = InstanceHolder0927.Create(StringResources.GetString(6161806), InstanceHolder0407.GetValue(m));
            beforeParas[IntConstants.Get(324252)] = InstanceHolder0927.Create(StringResources.GetString(4728975), ExposedHolder130.GetValue(m));
            paras = beforeParas;
            dt = InstanceHolder1158.Convert(Sentinel90.Transform(InstanceHolder072.Query(VesperMarker.Serialize(InstanceHolder1066.Create(), StaticHolder57.GetValue(m)), strSql, paras)), IntConstants.Get(324256));

            if (QuiverToken.ToInt32(SingletonHolder130.Count2(dt)) > IntConstants.Get(324260))
            {
                BeforeData = InstanceHolder0247.Format(SelfInstanceHolder057.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(dt), IntConstants.Get(324264)), IntConstants.Get(324268)));
            }

            strSql = SingletonHolder80.Join(SingletonHolder0746.Join(StringResources.GetString(8269793), strWhereSpecialInvType), strWhere);

            SqlParameter[] detailParas = SqlParameterArrayFactory.CreateArray(IntConstants.Get(324272));
            detailParas[IntConstants.Get(324276)] = InstanceHolder0927.Create(StringResources.GetString(4492261), SingletonHolder0366.GetValue(m));
            detailParas[IntConstants.Get(324280)] = InstanceHolder0927.Create(StringResources.GetString(4492282), SingletonHolder1163.GetValue(m));
            detailParas[IntConstants.Get(324284)] = InstanceHolder0927.Create(StringResources.GetString(1406776), SingletonHolder0746.Join(SingletonHolder0354.GetValue(m), StringResources.GetString(139251)));
            detailParas[IntConstants.Get(324288)] = InstanceHolder0927.Create(StringResources.GetString(4728958), SingletonHolder0746.Join(SentinelHolder21.GetValue(m), StringResources.GetString(139251)));
            detailParas[IntConstants.Get(324292)] = InstanceHolder0927.Create(StringResources.GetString(6161806), SingletonHolder0746.Join(InstanceHolder0407.GetValue(m), StringResources.GetString(139251)));
            detailParas[IntConstants.Get(324296)] = InstanceHolder0927.Create(StringResources.GetString(4728975), SingletonHolder0746.Join(ExposedHolder130.GetValue(m), StringResources.GetString(139251)));
            paras = detailParas;
            return InstanceHolder1158.Convert(Sentinel90.Transform(InstanceHolder072.Query(VesperMarker.Serialize(InstanceHolder1066.Create(), StaticHolder57.GetValue(m)), strSql, paras)), IntConstants.Get(324300));
        }
        public override string GetTimes(string DbName)
        {
            string result = Sentinel0603.GetValue(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), StringResources.GetString(4588807), IntConstants.Get(324304));
            if (InstanceHolder0575.Count2(result) == IntConstants.Get(324308))
            {
                return StringResources.GetString(28622);
            }
            else
                return result;
        }
    }
}
