using System;
using System.Collections.Generic;
using System.Data;
using Holders;
using Model.JsonClass;

namespace DBUtility.PhoneInterface
{
    internal partial class ReportPhoneInterface : BasePhoneInterface
    {
        public override DataTable GetSaleSummarylxReport(GetPTypeHistorySaleReportObject m, ref List<string> list)
        {
            string ycsql = string.Empty;
            string ydsql = string.Empty;
            string sql = string.Empty;
            string szWhere = string.Empty;
            string szOrderBy = string.Empty;
            DataSet dsReport = SlotHolder098.Create();

            szWhere = SingletonHolder0746.Join(szWhere, InstanceHolder0903.Resolve(this, StaticHolder57.Get(m), StringResources.GetString(4292255), StringResources.GetString(4292264), InstanceHolder094.Get(m)));
            szWhere = SingletonHolder0746.Join(szWhere, InstanceHolder0903.Resolve(this, StaticHolder57.Get(m), StringResources.GetString(4292183), StringResources.GetString(4550172), InstanceHolder094.Get(m)));

            string[] fields = StringArrayFactory.Create(IntConstants.Get(280928));
            fields[IntConstants.Get(280932)] = StringResources.GetString(5976167);
            fields[IntConstants.Get(280936)] = EscapeSqlText(Sentinel115.Get(m));
            fields[IntConstants.Get(280940)] = StringResources.GetString(5976202);
            fields[IntConstants.Get(280944)] = EscapeSqlText(SlotHolder008.Get(m));
            fields[IntConstants.Get(280948)] = StringResources.GetString(28787);
            ydsql = SelfHolder034.Build(fields);

            szOrderBy = SingletonHolder0746.Join(szOrderBy, InternalSelfHolder128.BuildColligateQuery(this, StringResources.GetString(4470025), StringResources.GetString(4550244), Theodolite.Get(m)));

            if ((Sentinel0052.IsNullOrEmpty(Sentinel020.Get(m)) ? 1 : 0) == IntConstants.Get(280952))
            {
                ydsql = SingletonHolder0655.Replace(ydsql, StringResources.GetString(5976239), EscapeSqlText(Sentinel020.Get(m)), StringResources.GetString(396578));
            }
            if ((Sentinel0052.IsNullOrEmpty(SlotHolder145.Get(m)) ? 1 : 0) == IntConstants.Get(280956))
            {
                ydsql = SingletonHolder0655.Replace(ydsql, StringResources.GetString(5976282), EscapeSqlText(SlotHolder145.Get(m)), StringResources.GetString(396578));
            }
            if ((Sentinel0052.IsNullOrEmpty(Sentinel1024.Get(m)) ? 1 : 0) == IntConstants.Get(280960))
            {
                ydsql = SingletonHolder0655.Replace(ydsql, StringResources.GetString(4550347), EscapeSqlText(Sentinel1024.Get(m)), StringResources.GetString(396578));
            }

            if (StringEqualityChecker.Matches(Sentinel1303.Get(m), StringResources.GetString(114708)))
            {
                ycsql = SlotHolder079.Hash(StringResources.GetString(5976323), szWhere, ydsql);
            }
            else
            {
                if (StringEqualityChecker.Matches(Sentinel1024.Get(m), StringResources.GetString(151408)))
                {
                    Sentinel0242.Set(m, "");
                }
                ycsql = Cornet.Build(StringResources.GetString(5977681), szWhere, ydsql, EscapeSqlText(Sentinel1024.Get(m)));
            }

            sql = SlotHolder079.Hash(StringResources.GetString(5979279), ycsql, szOrderBy);

            dsReport = Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), StaticHolder57.Get(m)), InstanceHolder0247.Format(sql));

            SingletonHolder048.Insert(list, IntConstants.Get(280964), InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(InstanceHolder1158.Convert(Sentinel90.Transform(dsReport), IntConstants.Get(280968)), IntConstants.Get(280972)), StringResources.GetString(4556194)))));
            SingletonHolder048.Insert(list, IntConstants.Get(280976), InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(InstanceHolder1158.Convert(Sentinel90.Transform(dsReport), IntConstants.Get(280980)), IntConstants.Get(280984)), StringResources.GetString(4556207)))));

            return InstanceHolder1158.Convert(Sentinel90.Transform(dsReport), IntConstants.Get(280988));
        }
        public override DataTable GetSaleDetaillxReport(GetPTypeHistorySaleReportObject m, ref List<string> list)
        {
            string outsql = string.Empty;
            string sql = string.Empty;
            string szWhere = string.Empty;
            string szOrderBy = string.Empty;
            DataSet dsReport = SlotHolder098.Create();

            szWhere = SingletonHolder0746.Join(szWhere, InstanceHolder0903.Resolve(this, StaticHolder57.Get(m), StringResources.GetString(4292183), StringResources.GetString(4550172), InstanceHolder094.Get(m)));
            szWhere = SingletonHolder0746.Join(szWhere, InstanceHolder0903.Resolve(this, StaticHolder57.Get(m), StringResources.GetString(4292255), StringResources.GetString(4292264), InstanceHolder094.Get(m)));

            string[] fields = StringArrayFactory.Create(IntConstants.Get(280992));
            fields[IntConstants.Get(280996)] = StringResources.GetString(5976167);
            fields[IntConstants.Get(281000)] = EscapeSqlText(Sentinel115.Get(m));
            fields[IntConstants.Get(281004)] = StringResources.GetString(5976202);
            fields[IntConstants.Get(281008)] = EscapeSqlText(SlotHolder008.Get(m));
            fields[IntConstants.Get(281012)] = StringResources.GetString(28787);
            outsql = SelfHolder034.Build(fields);

            szOrderBy = SingletonHolder0746.Join(szOrderBy, InternalSelfHolder128.BuildColligateQuery(this, StringResources.GetString(4470025), StringResources.GetString(4556224), Theodolite.Get(m)));

            if ((Sentinel0052.IsNullOrEmpty(Sentinel020.Get(m)) ? 1 : 0) == IntConstants.Get(281016))
            {
                outsql = SingletonHolder0655.Replace(outsql, StringResources.GetString(5976239), EscapeSqlText(Sentinel020.Get(m)), StringResources.GetString(396578));
            }
            if ((Sentinel0052.IsNullOrEmpty(SlotHolder145.Get(m)) ? 1 : 0) == IntConstants.Get(281020))
            {
                outsql = SingletonHolder0655.Replace(outsql, StringResources.GetString(5976282), EscapeSqlText(SlotHolder145.Get(m)), StringResources.GetString(396578));
            }
            if ((Sentinel0052.IsNullOrEmpty(Sentinel1024.Get(m)) ? 1 : 0) == IntConstants.Get(281024))
            {
                outsql = SingletonHolder0746.Join(outsql, SingletonHolder80.Format(StringResources.GetString(5981893), EscapeSqlText(Sentinel1024.Get(m))));
            }

            string format = StringResources.GetString(5981956);
            object[] args = ObjectArrayFactory.Create(IntConstants.Get(281028));
            args[IntConstants.Get(281032)] = szWhere;
            args[IntConstants.Get(281036)] = Sentinel93.Resolve(this, StringResources.GetString(63898), StringResources.GetString(5842325));
            args[IntConstants.Get(281040)] = szOrderBy;
            args[IntConstants.Get(281044)] = outsql;
            sql = SelfHolder020.Format(format, args);

            dsReport = Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), StaticHolder57.Get(m)), InstanceHolder0247.Format(sql));

            SingletonHolder048.Insert(list, IntConstants.Get(281048), InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(InstanceHolder1158.Convert(Sentinel90.Transform(dsReport), IntConstants.Get(281052)), IntConstants.Get(281056)), StringResources.GetString(4556194)))));
            SingletonHolder048.Insert(list, IntConstants.Get(281060), InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(InstanceHolder1158.Convert(Sentinel90.Transform(dsReport), IntConstants.Get(281064)), IntConstants.Get(281068)), StringResources.GetString(4556207)))));

            return InstanceHolder1158.Convert(Sentinel90.Transform(dsReport), IntConstants.Get(281072));
        }

    }
}
