using DBUtility;
using System;
using System.Linq;
using System.Text;
using System.Data;
using Model.JsonClass;
using System.Web;
using Model;
using System.IO;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.SQLite;
using Holders;

namespace DBUtility.PhoneInterface
{
    partial class ERPA8Top_98_3 : BasePhoneInterface
    {
        public override DataTable GetTaskScheduleReport(Model.JsonClass.GetTaskScheduleReportObject back, string begindate, string enddate)
        {
            if ((Sentinel0052.IsNullOrEmpty(AxleToken.Get(back)) ? 1 : 0) == IntConstants.Get(265372))
            {
                ExposedHolder102.Set(back, SingletonHolder0835.Format(StringResources.GetString(5309090), InstanceHolder1375.Read(AxleToken.Get(back), StringResources.GetString(18350), StringResources.GetString(64599)), StringResources.GetString(222094)));
            }

            string strSQLWhereAdd = "";
            if (StringEqualityChecker.Matches(SingletonHolder52.Get(back), StringResources.GetString(22585)))
            {
                if (StringEqualityChecker.Matches(SharedHolder088.Get(back), StringResources.GetString(4738987)))
                {
                    strSQLWhereAdd = StringResources.GetString(5309127);
                }
            }
            else
            {
                if (StringEqualityChecker.Matches(SharedHolder088.Get(back), StringResources.GetString(4738987)))
                {
                    strSQLWhereAdd = StringResources.GetString(5309200);
                }
            }

            string tbBegin = StringResources.GetString(35630);
            string tbEnd = "";
            tbBegin = SingletonHolder0746.Join(tbBegin, InstanceHolder0903.Resolve(this, StaticHolder57.Get(back), StringResources.GetString(4292149), StringResources.GetString(5309271), InstanceHolder094.Get(back)));
            tbEnd = SingletonHolder0746.Join(tbEnd, InstanceHolder0903.Resolve(this, StaticHolder57.Get(back), StringResources.GetString(4292367), StringResources.GetString(5309290), InstanceHolder094.Get(back)));

            string[] sqlParts = StringArrayFactory.Create(IntConstants.Get(265376));
            sqlParts[IntConstants.Get(265380)] = StringResources.GetString(5309315);
            sqlParts[IntConstants.Get(265384)] = InstanceHolder1426.Compose(this, ReportProjectReader.Read(back), InstanceHolder59.Get(back), InstanceHolder1077.Get(back), StringResources.GetString(18500));
            sqlParts[IntConstants.Get(265388)] = StringResources.GetString(5310201);
            sqlParts[IntConstants.Get(265392)] = InstanceHolder1426.Compose(this, ReportProjectReader.Read(back), InstanceHolder59.Get(back), InstanceHolder1077.Get(back), StringResources.GetString(18509));
            sqlParts[IntConstants.Get(265396)] = StringResources.GetString(5310523);
            sqlParts[IntConstants.Get(265400)] = InstanceHolder1426.Compose(this, ReportProjectReader.Read(back), InstanceHolder59.Get(back), InstanceHolder1077.Get(back), StringResources.GetString(18509));
            sqlParts[IntConstants.Get(265404)] = StringResources.GetString(5310819);
            sqlParts[IntConstants.Get(265408)] = tbEnd;
            sqlParts[IntConstants.Get(265412)] = StringResources.GetString(5311549);
            sqlParts[IntConstants.Get(265416)] = InstanceHolder1375.Read(AxleToken.Get(back), StringResources.GetString(4440821), StringResources.GetString(5309290));
            sqlParts[IntConstants.Get(265420)] = StringResources.GetString(5311731);
            sqlParts[IntConstants.Get(265424)] = InstanceHolder1375.Read(AxleToken.Get(back), StringResources.GetString(4440821), StringResources.GetString(4446101));
            sqlParts[IntConstants.Get(265428)] = StringResources.GetString(5315635);
            sqlParts[IntConstants.Get(265432)] = tbBegin;
            sqlParts[IntConstants.Get(265436)] = StringResources.GetString(5316701);
            string sql = SelfHolder034.Build(sqlParts);

            object[] param = ObjectArrayFactory.Create(IntConstants.Get(265440));
            param[IntConstants.Get(265444)] = StaticHolder71.Get(back);
            param[IntConstants.Get(265448)] = begindate;
            param[IntConstants.Get(265452)] = enddate;
            param[IntConstants.Get(265456)] = SingletonHolder0983.Get(back);
            param[IntConstants.Get(265460)] = AxleToken.Get(back);
            param[IntConstants.Get(265464)] = SelfInstanceHolder129.Get(back);
            param[IntConstants.Get(265468)] = strSQLWhereAdd;
            string result = SelfHolder020.Format(sql, param);
            return InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), StaticHolder57.Get(back)), result)), IntConstants.Get(265472));
        }

        public override DataTable GetBTypeDaySaleSumReport(Model.JsonClass.GetBTypeDaySaleModel back)
        {
            string strSQLWhereAdd = StringResources.GetString(5119682);
            string strSQLHARepAllWhereAdd = StringResources.GetString(35630);
            if ((Sentinel0052.IsNullOrEmpty(InstanceHolder1462.Get(back)) ? 1 : 0) == IntConstants.Get(265476))
            {
                strSQLHARepAllWhereAdd = SingletonHolder0655.Replace(strSQLHARepAllWhereAdd, StringResources.GetString(5119691), EscapeSqlLiteral(InstanceHolder1462.Get(back)), StringResources.GetString(5119722));
            }
            if ((Sentinel0052.IsNullOrEmpty(Sentinel011.Get(back)) ? 1 : 0) == IntConstants.Get(265480))
            {
                strSQLWhereAdd = SingletonHolder0655.Replace(strSQLWhereAdd, StringResources.GetString(5093953), EscapeSqlLiteral(Sentinel011.Get(back)), StringResources.GetString(18361));
            }
            if (Sentinel0052.IsNullOrEmpty(SentinelHolder8.Get(back)))
            {
                string provinceId = YarrowMarker.Resolve(this, StaticHolder57.Get(back), InstanceHolder094.Get(back));
                SingletonHolder129.Set(back, provinceId);
            }
            strSQLWhereAdd = SingletonHolder0655.Replace(strSQLWhereAdd, StringResources.GetString(5119755), EscapeSqlLiteral(SentinelHolder8.Get(back)), StringResources.GetString(18361));
            if ((Sentinel0052.IsNullOrEmpty(SingletonHolder0736.Get(back)) ? 1 : 0) == IntConstants.Get(265484))
            {
                strSQLWhereAdd = SingletonHolder0655.Replace(strSQLWhereAdd, StringResources.GetString(5093891), EscapeSqlLiteral(SingletonHolder0736.Get(back)), StringResources.GetString(18361));
            }

            string strSQLSBtpeWhereAdd = StringResources.GetString(5119784);
            string strSQLDCTPWhereAdd = StringResources.GetString(5119996);
            string strSQLDWTPWhereAdd = StringResources.GetString(5120208);
            string strSQLMCTPWhereAdd = StringResources.GetString(5120281);
            string strSQLMWTPWhereAdd = StringResources.GetString(5120356);
            string strSQLECTPWhereAdd = StringResources.GetString(5120441);
            string strSQLDCSCWhereAdd = StringResources.GetString(5120514);

            string rePersonInCharge = Sentinel144.Resolve(this, StaticHolder57.Get(back));
            if ((Sentinel0052.IsNullOrEmpty(rePersonInCharge) ? 1 : 0) == IntConstants.Get(265488))
            {
                strSQLWhereAdd = SingletonHolder0655.Replace(strSQLWhereAdd, StringResources.GetString(5120806), rePersonInCharge, StringResources.GetString(23163));
            }

            string strSQLDPWhereAdd = "";
            string strSQLMPWhereAdd = "";
            strSQLDPWhereAdd = InstanceHolder0903.Resolve(this, StaticHolder57.Get(back), StringResources.GetString(4292325), StringResources.GetString(5316923), InstanceHolder094.Get(back));
            strSQLMPWhereAdd = strSQLDPWhereAdd;
            string sql = SentinelHolder104.Format(this, StringResources.GetString(816484), StaticHolder57.Get(back), strSQLWhereAdd, strSQLHARepAllWhereAdd, strSQLSBtpeWhereAdd, strSQLDCTPWhereAdd, strSQLDWTPWhereAdd, strSQLMCTPWhereAdd, strSQLMWTPWhereAdd, strSQLECTPWhereAdd, strSQLDCSCWhereAdd);
            sql = SingletonHolder0746.Join(sql, SelfHolder020.Format(SingletonHolder0835.Format(StringResources.GetString(5316940), strSQLMPWhereAdd, StringResources.GetString(5321830)), ObjectArrayFactory.Create(IntConstants.Get(265492))));

            return InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), StaticHolder57.Get(back)), InstanceHolder0247.Format(sql))), IntConstants.Get(265496));
        }
    }
}
