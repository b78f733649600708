using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using log4net;
using Holders;

namespace DBUtility.PhoneInterface
{
    internal partial class ERPA8Top_98_3 : BasePhoneInterface
    {
        public override DataTable GetSaleDetaillxReport(Model.JsonClass.GetPTypeHistorySaleReportObject m, ref List<string> list)
        {
            string strSql = string.Empty;
            string whereSqlone = string.Empty;
            string whereSqlsign = string.Empty;
            string whereSqlsignone = string.Empty;
            DataSet ds = SlotHolder098.Invoke();
            whereSqlone = SingletonHolder0746.Join(whereSqlone, InstanceHolder0903.Resolve(this, StaticHolder57.Invoke(m),
                StringResources.GetString(4292255), StringResources.GetString(4292264), InstanceHolder094.Invoke(m)));
            whereSqlone = SingletonHolder0746.Join(whereSqlone, InstanceHolder0903.Resolve(this, StaticHolder57.Invoke(m),
                StringResources.GetString(4292183), StringResources.GetString(4550172), InstanceHolder094.Invoke(m)));
            string[] saleorderarray = StringArrayFactory.Create(IntConstants.Get(253132));
            saleorderarray[IntConstants.Get(253136)] = whereSqlsign;
            saleorderarray[IntConstants.Get(253140)] = StringResources.GetString(4550199);
            saleorderarray[IntConstants.Get(253144)] = EscapeSqlText(Sentinel115.Invoke(m));
            saleorderarray[IntConstants.Get(253148)] = StringResources.GetString(4455930);
            saleorderarray[IntConstants.Get(253152)] = EscapeSqlText(SlotHolder008.Invoke(m));
            saleorderarray[IntConstants.Get(253156)] = StringResources.GetString(28787);
            whereSqlsign = SelfHolder034.Build(saleorderarray);
            whereSqlsignone = SingletonHolder0746.Join(whereSqlsignone, InternalSelfHolder128.BuildColligateQuery(this,
                StringResources.GetString(4470025), StringResources.GetString(4556224), Theodolite.Invoke(m)));
            whereSqlsign = SingletonHolder0746.Join(whereSqlsign, SingletonHolder1043.Bind(this,
                StringResources.GetString(4550265), Sentinel0083.Invoke(m)));
            if ((Sentinel0052.IsNullOrEmpty(SlotHolder145.Invoke(m)) ? 1 : 0) == IntConstants.Get(253160))
            {
                whereSqlsign = SingletonHolder0655.Replace(whereSqlsign, StringResources.GetString(4550290),
                    EscapeSqlText(SlotHolder145.Invoke(m)), StringResources.GetString(396578));
            }
            if ((Sentinel0052.IsNullOrEmpty(Sentinel1024.Invoke(m)) ? 1 : 0) == IntConstants.Get(253164))
            {
                whereSqlsign = SingletonHolder0655.Replace(whereSqlsign, StringResources.GetString(4550347),
                    EscapeSqlText(Sentinel1024.Invoke(m)), StringResources.GetString(396578));
            }
            if ((Sentinel0052.IsNullOrEmpty(Sentinel020.Invoke(m)) ? 1 : 0) == IntConstants.Get(253168))
            {
                whereSqlsign = SingletonHolder0655.Replace(whereSqlsign, StringResources.GetString(4292714),
                    EscapeSqlText(Sentinel020.Invoke(m)), StringResources.GetString(396578));
            }
            string sqlFormat = StringResources.GetString(4556245);
            object[] sqlArgs = ObjectArrayFactory.Create(IntConstants.Get(253172));
            sqlArgs[IntConstants.Get(253176)] = whereSqlone;
            sqlArgs[IntConstants.Get(253180)] = Sentinel93.Invoke(this, StringResources.GetString(25260),
                StringResources.GetString(4560341));
            sqlArgs[IntConstants.Get(253184)] = whereSqlsignone;
            sqlArgs[IntConstants.Get(253188)] = whereSqlsign;
            strSql = SelfHolder020.Format(sqlFormat, sqlArgs);
            ds = Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), StaticHolder57.Invoke(m)),
                InstanceHolder0247.Format(strSql));
            SingletonHolder048.Invoke(list, IntConstants.Get(253192), InstanceHolder0247.Format(Sentinel0053.Round(
                InstanceHolder20.Scale(SingletonHolder130.Count2(InstanceHolder1158.Convert(Sentinel90.Transform(ds),
                IntConstants.Get(253196))), IntConstants.Get(253200)), StringResources.GetString(4556194))));
            SingletonHolder048.Invoke(list, IntConstants.Get(253204), InstanceHolder0247.Format(Sentinel0053.Round(
                InstanceHolder20.Scale(SingletonHolder130.Count2(InstanceHolder1158.Convert(Sentinel90.Transform(ds),
                IntConstants.Get(253208))), IntConstants.Get(253212)), StringResources.GetString(4556207))));
            return InstanceHolder1158.Convert(Sentinel90.Transform(ds), IntConstants.Get(253216));
        }

        public override DataTable GetBillLookFujin(string DbName, string BillNumberID)
        {
            string strSqlBillLook = SingletonHolder0835.Format(StringResources.GetString(4560368), EscapeSqlText(BillNumberID),
                StringResources.GetString(4560806));
            DataTable table = InstanceHolder034.Create();
            return ProtectedSelfHolder134.Invoke(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName),
                InstanceHolder0247.Format(strSqlBillLook), table);
        }

        public override DataTable GetBTypeAPTotalReport(Model.JsonClass.GetBTypeAPTotalReportRootObject model)
        {
            string whereSqlcheckout = string.Empty;
            string whereSqlSettlement = string.Empty;
            string whereSqlSettlementPay = "";
            string strSql = StringResources.GetString(1393674);
            string whereSqlCheckagitation = string.Empty;
            string whereSqlStartEndTime = string.Empty;
            if (StringEqualityChecker.Matches(SingletonHolder0424.Invoke(model), StringResources.GetString(4560865)))
            {
                SingletonHolder0702.Invoke(model, StringResources.GetString(4560880));
                SelfInstanceHolder069.Invoke(model, StringResources.GetString(35630));
            }
            else{
                SingletonHolder0702.Invoke(model, SingletonHolder0746.Join(StringResources.GetString(4560903),
                    SingletonHolder0424.Invoke(model)));
                if (StringEqualityChecker.Matches(SingletonHolder1392.Invoke(model), StringResources.GetString(22585)))
                {
                    SelfInstanceHolder069.Invoke(model, StringResources.GetString(4560912));
                }
                else
                {
                    SelfInstanceHolder069.Invoke(model, StringResources.GetString(4560923));
                }
            }
            int querytype = IntConstants.Get(253220);
            if (StringEqualityChecker.Matches(Holder048.Invoke(Holder089.Invoke(model)), ""))
            {
                SingletonHolder0742.Invoke(model, StringResources.GetString(151408));
            }
            else
            {
                querytype = IntConstants.Get(253224);
            }
            strSql = SingletonHolder0746.Join(strSql, SingletonHolder1043.Bind(this, StringResources.GetString(4440821),
                SlotHolder143.Invoke(model)));
            string filterSql = StringResources.GetString(4560932);
            if (SingletonHolder0595.AreEqual(ProtectedSelfHolder138.Invoke(model), ""))
            {
                SingletonHolder0742.Invoke(model, StringResources.GetString(139251));
                string[] accountUnitSqlarray = StringArrayFactory.Create(IntConstants.Get(253228));
                accountUnitSqlarray[IntConstants.Get(253232)] = StringResources.GetString(4561015);
                accountUnitSqlarray[IntConstants.Get(253236)] = EscapeSqlText(ProtectedSelfHolder138.Invoke(model));
                accountUnitSqlarray[IntConstants.Get(253240)] = StringResources.GetString(4561064);
                accountUnitSqlarray[IntConstants.Get(253244)] = EscapeSqlText(ProtectedSelfHolder138.Invoke(model));
                accountUnitSqlarray[IntConstants.Get(253248)] = StringResources.GetString(4561113);
                accountUnitSqlarray[IntConstants.Get(253252)] = EscapeSqlText(ProtectedSelfHolder138.Invoke(model));
                accountUnitSqlarray[IntConstants.Get(253256)] = StringResources.GetString(4561158);
                whereSqlStartEndTime = SelfHolder034.Build(accountUnitSqlarray);
                filterSql = StringResources.GetString(4561215);
                querytype = IntConstants.Get(253260);
            }
            if (StringEqualityChecker.Matches(InstanceHolder1196.Invoke(model), StringResources.GetString(22588)))
            {
                whereSqlCheckagitation = SingletonHolder0746.Join(whereSqlCheckagitation, StringResources.GetString(4561234));
            }
            else if (StringEqualityChecker.Matches(InstanceHolder1196.Invoke(model), StringResources.GetString(114708)))
            {
                whereSqlCheckagitation = SingletonHolder0746.Join(whereSqlCheckagitation, StringResources.GetString(4561273));
            }
            else if (StringEqualityChecker.Matches(InstanceHolder1196.Invoke(model), StringResources.GetString(114722)))
            {
                whereSqlCheckagitation = SingletonHolder0746.Join(whereSqlCheckagitation, StringResources.GetString(4561312));
            }
            whereSqlcheckout = SingletonHolder0746.Join(whereSqlcheckout, InstanceHolder0903.Resolve(this,
                SingletonHolder1254.Invoke(model), StringResources.GetString(4292325), StringResources.GetString(4561387),
                SingletonHolder0642.Invoke(model)));
            whereSqlSettlement = SingletonHolder0746.Join(whereSqlSettlement, InstanceHolder0903.Resolve(this,
                SingletonHolder1254.Invoke(model), StringResources.GetString(4292325), StringResources.GetString(4561404),
                SingletonHolder0642.Invoke(model)));
            whereSqlSettlementPay = SingletonHolder0746.Join(whereSqlSettlementPay, InstanceHolder0903.Resolve(this,
                SingletonHolder1254.Invoke(model), StringResources.GetString(4292367), StringResources.GetString(4561451),
                SingletonHolder0642.Invoke(model)));
            string[] sqlParts = StringArrayFactory.Create(IntConstants.Get(253264));
            sqlParts[IntConstants.Get(253268)] = StringResources.GetString(4561472);
            sqlParts[IntConstants.Get(253272)] = filterSql;
            sqlParts[IntConstants.Get(253276)] = StringResources.GetString(4562968);
            sqlParts[IntConstants.Get(253280)] = whereSqlSettlement;
            sqlParts[IntConstants.Get(253284)] = StringResources.GetString(4564072);
            sqlParts[IntConstants.Get(253288)] = filterSql;
            sqlParts[IntConstants.Get(253292)] = StringResources.GetString(4564358);
            sqlParts[IntConstants.Get(253296)] = whereSqlSettlementPay;
            sqlParts[IntConstants.Get(253300)] = StringResources.GetString(4564672);
            sqlParts[IntConstants.Get(253304)] = whereSqlcheckout;
            sqlParts[IntConstants.Get(253308)] = StringResources.GetString(4565134);
            sqlParts[IntConstants.Get(253312)] = whereSqlStartEndTime;
            sqlParts[IntConstants.Get(253316)] = StringResources.GetString(4565356);
            sqlParts[IntConstants.Get(253320)] = EscapeSqlText(SingletonHolder0424.Invoke(model));
            sqlParts[IntConstants.Get(253324)] = EscapeSqlText(SingletonHolder1392.Invoke(model));
            string sqlFormat = SelfHolder034.Build(sqlParts);
            object[] sqlArgs = ObjectArrayFactory.Create(IntConstants.Get(253328));
            sqlArgs[IntConstants.Get(253332)] = Holder089.Invoke(model);
            sqlArgs[IntConstants.Get(253336)] = querytype;
            sqlArgs[IntConstants.Get(253340)] = strSql;
            sqlArgs[IntConstants.Get(253344)] = whereSqlCheckagitation;
            string querySql = SelfHolder020.Format(sqlFormat, sqlArgs);
            DataTable dt = InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(
                VesperMarker.Serialize(InstanceHolder1066.Create(), SingletonHolder1254.Invoke(model)), querySql)),
                IntConstants.Get(253348));
            return dt;
        }

        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
