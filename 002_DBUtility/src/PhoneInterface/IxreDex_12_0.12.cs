using System;
using System.Data;
using System.Collections.Generic;
using Holders;
namespace DBUtility.PhoneInterface
{
    public partial class IxreDex_12_0 : BasePhoneInterface
    {
        public override System.Data.DataTable GetSaleSummarylxReport(Model.JsonClass.GetPTypeHistorySaleReportObject m, ref List<string> list)
        {
            string str = string.Empty;
            string typeWhere = string.Empty;
            string filter = string.Empty;
            string innerSql = string.Empty;
            string colligate = string.Empty;

            DataSet ds = SlotHolder098.Create();

            typeWhere = SingletonHolder0746.Join(typeWhere, InstanceHolder0903.Resolve(this, StaticHolder57.Get(m),
                StringResources.GetString(4292255), StringResources.GetString(4292264), InstanceHolder094.Get(m)));
            typeWhere = SingletonHolder0746.Join(typeWhere, InstanceHolder0903.Resolve(this, StaticHolder57.Get(m),
                StringResources.GetString(4292183), StringResources.GetString(4292192), InstanceHolder094.Get(m)));

            string[] parts = StringArrayFactory.CreateArray(IntConstants.Get(322280));
            parts[IntConstants.Get(322284)] = StringResources.GetString(5805372);
            parts[IntConstants.Get(322288)] = EscapeSqlLiteral(Sentinel115.Get(m));
            parts[IntConstants.Get(322292)] = StringResources.GetString(8144065);
            parts[IntConstants.Get(322296)] = EscapeSqlLiteral(SlotHolder008.Get(m));
            parts[IntConstants.Get(322300)] = StringResources.GetString(28787);
            filter = SelfHolder034.Build(parts);

            colligate = SingletonHolder0746.Join(colligate, InternalSelfHolder128.BuildColligateQuery(this,
                StringResources.GetString(4470025), StringResources.GetString(4550244), Theodolite.Get(m)));

            if ((Sentinel0052.IsNullOrEmpty(Sentinel1024.Get(m)) ? 1 : 0) == IntConstants.Get(322304))
            {
                filter = SingletonHolder0655.Replace(filter, StringResources.GetString(4550347), EscapeSqlLiteral(Sentinel1024.Get(m)), StringResources.GetString(396578));
            }
            if ((Sentinel0052.IsNullOrEmpty(SlotHolder145.Get(m)) ? 1 : 0) == IntConstants.Get(322308))
            {
                filter = SingletonHolder0655.Replace(filter, StringResources.GetString(8144106), EscapeSqlLiteral(SlotHolder145.Get(m)), StringResources.GetString(396578));
            }
            if ((Sentinel0052.IsNullOrEmpty(Sentinel020.Get(m)) ? 1 : 0) == IntConstants.Get(322312))
            {
                filter = SingletonHolder0655.Replace(filter, StringResources.GetString(8144149), EscapeSqlLiteral(Sentinel020.Get(m)), StringResources.GetString(160663));
            }

            if (StringEqualityChecker.Matches(Sentinel1303.Get(m), StringResources.GetString(114708)))
            {
                innerSql = SlotHolder079.Hash(StringResources.GetString(8144196), typeWhere, filter);
            }
            else
            {
                if (StringEqualityChecker.Matches(Sentinel1024.Get(m), StringResources.GetString(151408)))
                {
                    Sentinel0242.Set(m, "");
                }
                innerSql = Cornet.Build(StringResources.GetString(8145570), typeWhere, filter, EscapeSqlLiteral(Sentinel1024.Get(m)));
            }

            str = SlotHolder079.Hash(StringResources.GetString(8147172), innerSql, colligate);

            ds = Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), StaticHolder57.Get(m)), InstanceHolder0247.Format(str));

            SingletonHolder048.Insert(list, IntConstants.Get(322316), InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(
                InstanceHolder1158.Convert(Sentinel90.Transform(ds), IntConstants.Get(322320))), IntConstants.Get(322324)), StringResources.GetString(4556194))));
            SingletonHolder048.Insert(list, IntConstants.Get(322328), InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(
                InstanceHolder1158.Convert(Sentinel90.Transform(ds), IntConstants.Get(322332))), IntConstants.Get(322336)), StringResources.GetString(4556207))));

            return InstanceHolder1158.Convert(Sentinel90.Transform(ds), IntConstants.Get(322340));
        }

        public override System.Data.DataTable GetSaleDetaillxReport(Model.JsonClass.GetPTypeHistorySaleReportObject m, ref List<string> list)
        {
            string str = string.Empty;
            string typeWhere = string.Empty;
            string filter = string.Empty;
            string colligate = string.Empty;

            DataSet ds = SlotHolder098.Create();

            typeWhere = SingletonHolder0746.Join(typeWhere, InstanceHolder0903.Resolve(this, StaticHolder57.Get(m),
                StringResources.GetString(4292183), StringResources.GetString(4550172), InstanceHolder094.Get(m)));
            typeWhere = SingletonHolder0746.Join(typeWhere, InstanceHolder0903.Resolve(this, StaticHolder57.Get(m),
                StringResources.GetString(4292255), StringResources.GetString(4292264), InstanceHolder094.Get(m)));

            string[] parts = StringArrayFactory.CreateArray(IntConstants.Get(322344));
            parts[IntConstants.Get(322348)] = StringResources.GetString(5976167);
            parts[IntConstants.Get(322352)] = EscapeSqlLiteral(Sentinel115.Get(m));
            parts[IntConstants.Get(322356)] = StringResources.GetString(5976202);
            parts[IntConstants.Get(322360)] = EscapeSqlLiteral(SlotHolder008.Get(m));
            parts[IntConstants.Get(322364)] = StringResources.GetString(28787);
            filter = SelfHolder034.Build(parts);

            colligate = SingletonHolder0746.Join(colligate, InternalSelfHolder128.BuildColligateQuery(this,
                StringResources.GetString(4470025), StringResources.GetString(4556224), Theodolite.Get(m)));

            if ((Sentinel0052.IsNullOrEmpty(Sentinel020.Get(m)) ? 1 : 0) == IntConstants.Get(322368))
            {
                filter = SingletonHolder0655.Replace(filter, StringResources.GetString(5976239), EscapeSqlLiteral(Sentinel020.Get(m)), StringResources.GetString(396578));
            }
            if ((Sentinel0052.IsNullOrEmpty(SlotHolder145.Get(m)) ? 1 : 0) == IntConstants.Get(322372))
            {
                filter = SingletonHolder0655.Replace(filter, StringResources.GetString(8150520), EscapeSqlLiteral(SlotHolder145.Get(m)), StringResources.GetString(396578));
            }
            if ((Sentinel0052.IsNullOrEmpty(Sentinel1024.Get(m)) ? 1 : 0) == IntConstants.Get(322376))
            {
                filter = SingletonHolder0655.Replace(filter, StringResources.GetString(4550347), EscapeSqlLiteral(Sentinel1024.Get(m)), StringResources.GetString(396578));
            }

            string format = StringResources.GetString(8150563);
            object[] args = ObjectArrayFactory.CreateArray(IntConstants.Get(322380));
            args[IntConstants.Get(322384)] = typeWhere;
            args[IntConstants.Get(322388)] = Sentinel93.Invoke(this, StringResources.GetString(24335), StringResources.GetString(5842325));
            args[IntConstants.Get(322392)] = colligate;
            args[IntConstants.Get(322396)] = filter;
            str = SelfHolder020.Format(format, args);

            ds = Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), StaticHolder57.Get(m)), InstanceHolder0247.Format(str));

            SingletonHolder048.Insert(list, IntConstants.Get(322400), InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(
                InstanceHolder1158.Convert(Sentinel90.Transform(ds), IntConstants.Get(322404))), IntConstants.Get(322408)), StringResources.GetString(4556194))));
            SingletonHolder048.Insert(list, IntConstants.Get(322412), InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(
                InstanceHolder1158.Convert(Sentinel90.Transform(ds), IntConstants.Get(322416))), IntConstants.Get(322420)), StringResources.GetString(4556207))));

            return InstanceHolder1158.Convert(Sentinel90.Transform(ds), IntConstants.Get(322424));
        }

        #region 取期初余额

        //取期初余额
        public System.Data.DataTable GetQiChuDatA(string DbName, string BTypeID_)
        {
            DataTable dt = InstanceHolder034.Create();
            string sqltxt = SingletonHolder0835.Format(StringResources.GetString(8156257), EscapeSqlLiteral(BTypeID_), StringResources.GetString(28787));

            return ProtectedSelfHolder134.FillTable(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), InstanceHolder0247.Format(sqltxt), dt);
        }

        public System.Data.DataTable GetQiChuyingfu(string DbName, string BTypeID_)
        {
            string sqltxt = SingletonHolder0835.Format(StringResources.GetString(8156515), EscapeSqlLiteral(BTypeID_), StringResources.GetString(28787));
            DataTable dt = InstanceHolder034.Create();
            dt = ProtectedSelfHolder134.FillTable(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), InstanceHolder0247.Format(sqltxt), dt);
            return dt;
        }

        public System.Data.DataTable GetBeforeData(string DbName, string BTypeID_, string BeginDate)
        {
            DataTable dt = InstanceHolder034.Create();
            string sqltxt = "";
            sqltxt = SlotHolder079.Hash(StringResources.GetString(8156771), EscapeSqlLiteral(BTypeID_), EscapeSqlLiteral(BeginDate));
            return ProtectedSelfHolder134.FillTable(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), InstanceHolder0247.Format(sqltxt), dt);
        }

        #endregion
    }
}
