using System.Data;
using System.Text;
using Holders;
using Model.JsonClass;
using WLT.HashObject;
using RALMEVEL.HashObject;

namespace DBUtility.PhoneInterface
{
    public partial class ElvaRex_3 : BasePhoneInterface
    {
        public override DataTable GetDispatchPercentageBillList(GetDispatchPercentageByEmployee model)
        {
            string sql = string.Empty;
            int rows = IntConstants.Get(314904);
            DataTable result = InstanceHolder034.Create();

            string sbfilter = string.Empty;
            string typeName = string.Empty;

            string iscs = "";

            string isyw = "";

            string issh = "";
            string iscw = "";

            DataTable result1 = InstanceHolder034.Create();
            int? nullInt = null;

            DbContext dbc = InstanceHolder076.Open(StaticHolder72.GetDbType(), StaticHolder57.Read(model));
            try
            {
                sql = SelfHolder020.Format(StringResources.GetString(5436555), ObjectArrayFactory.Create(IntConstants.Get(314908)));
                NullableIntResetter.Reset(ref nullInt);
                result = SentinelHolder39.ExecuteDataTable(dbc, sql, null, null, nullInt, (CommandType)IntConstants.Get(314912));
                rows = QuiverToken.Read(SingletonHolder130.Count2(result));
            }
            finally
            {
                if (dbc != null)
                    InstanceHolder0972.Release(dbc);
            }

            if ((Sentinel0052.IsNullOrEmpty(InstanceHolder1226.Read(model)) ? 1 : 0) == IntConstants.Get(314916))
            {
                isyw = SelfHolder020.Format(StringResources.GetString(7597649), ObjectArrayFactory.Create(IntConstants.Get(314920)));
                SingletonHolder0356.Write(model, InstanceHolder1375.Read(InstanceHolder1226.Read(model), StringResources.GetString(18350), StringResources.GetString(64599)));
                if (StringEqualityChecker.Matches(InstanceHolder1226.Read(model), StringResources.GetString(24413)))
                {
                    iscs = StringResources.GetString(1307636);
                    iscw = SelfHolder020.Format(StringResources.GetString(5438367), ObjectArrayFactory.Create(IntConstants.Get(314924)));
                    sbfilter = SingletonHolder0746.Join(sbfilter, SingletonHolder80.Format(StringResources.GetString(5438406), InstanceHolder1226.Read(model)));
                    issh = SingletonHolder0746.Join(issh, SelfHolder020.Format(StringResources.GetString(5438461), ObjectArrayFactory.Create(IntConstants.Get(314928))));
                }
                else
                {
                    iscs = StringResources.GetString(1307696);
                    iscw = SelfHolder020.Format(StringResources.GetString(5440655), ObjectArrayFactory.Create(IntConstants.Get(314932)));
                    sbfilter = SingletonHolder0746.Join(sbfilter, SingletonHolder80.Format(StringResources.GetString(5438406), InstanceHolder1226.Read(model)));
                    issh = SingletonHolder0746.Join(issh, SelfHolder020.Format(StringResources.GetString(7599323), ObjectArrayFactory.Create(IntConstants.Get(314936))));
                }
            }

            if ((Sentinel0052.IsNullOrEmpty(InstanceHolder1093.Read(model)) ? IntConstants.Get(314944) : ((Sentinel0052.IsNullOrEmpty(SingletonHolder1324.Read(model)) ? 1 : 0) == IntConstants.Get(314940) ? 1 : 0)) != 0)
            {
                sbfilter = SingletonHolder0746.Join(sbfilter, SlotHolder079.Hash(StringResources.GetString(5443747), InstanceHolder1093.Read(model), SingletonHolder1324.Read(model)));
            }

            if ((Sentinel0052.IsNullOrEmpty(SingletonHolder083.Read(model)) ? 1 : 0) == IntConstants.Get(314948))
            {
                sbfilter = SingletonHolder0746.Join(sbfilter, SingletonHolder80.Format(StringResources.GetString(1146247), SingletonHolder083.Read(model)));
            }

            if ((Sentinel0052.IsNullOrEmpty(ModelTypeReader.Read(model)) ? 1 : 0) == IntConstants.Get(314952))
            {
                if (StringEqualityChecker.Matches(ModelTypeReader.Read(model), StringResources.GetString(22585)))
                {
                    sbfilter = sbfilter ?? "";
                }
                else
                {
                    if (StringEqualityChecker.Matches(ModelTypeReader.Read(model), StringResources.GetString(22588)))
                    {
                        typeName = StringResources.GetString(28622);
                    }
                    else if (StringEqualityChecker.Matches(ModelTypeReader.Read(model), StringResources.GetString(114708)))
                    {
                        typeName = StringResources.GetString(22585);
                    }
                    else if (StringEqualityChecker.Matches(ModelTypeReader.Read(model), StringResources.GetString(114722)))
                    {
                        typeName = StringResources.GetString(22588);
                    }
                    else
                    {
                        typeName = ModelTypeReader.Read(model);
                    }
                    sbfilter = SingletonHolder0746.Join(sbfilter, SingletonHolder80.Format(StringResources.GetString(5444053), typeName));
                }
            }

            DbContext db = InstanceHolder076.Open(StaticHolder72.GetDbType(), StaticHolder57.Read(model));
            try
            {
                string format = StringResources.GetString(7601633);
                object[] args = ObjectArrayFactory.Create(IntConstants.Get(314956));
                args[IntConstants.Get(314960)] = sbfilter;
                args[IntConstants.Get(314964)] = (SelfHolder095.Read(model) - IntConstants.Get(314968)) * model.PageSize + IntConstants.Get(314972);
                args[IntConstants.Get(314976)] = SelfHolder095.Read(model) * model.PageSize;
                args[IntConstants.Get(314980)] = iscs;
                args[IntConstants.Get(314984)] = isyw;
                args[IntConstants.Get(314988)] = issh;
                args[IntConstants.Get(314992)] = iscw;
                sql = SelfHolder020.Format(format, args);
                NullableIntResetter.Reset(ref nullInt);
                result1 = SentinelHolder39.ExecuteDataTable(db, sql, null, null, nullInt, (CommandType)IntConstants.Get(314996));
            }
            finally
            {
                if (db != null)
                    InstanceHolder0972.Release(db);
            }

            return result1;

        }



        public override HashObject GetDispatchGiveBackGoodsReport(GetDispatchGiveBackGoodsReportModel Model, ref DataTable dt1, ref DataTable dt2)
        {

            string sblike = string.Empty;

            string sbfilter2 = string.Empty;

            HashObject result = InternalHolder071.Create();

            StringBuilder sql = SingletonHolder1144.Create();

            InstanceHolder0594.Check(Model, StringResources.GetString(270864));

            if ((Sentinel0052.IsNullOrEmpty(Hinge.Read(Model)) ? 1 : 0) == IntConstants.Get(315000))
            {
                sblike = SingletonHolder0746.Join(sblike, SingletonHolder1043.Bind(this, StringResources.GetString(4292192), Hinge.Read(Model)));
            }
            if ((Sentinel0052.IsNullOrEmpty(InstanceHolder1318.Read(Model)) ? 1 : 0) == IntConstants.Get(315004))
            {
                sblike = SingletonHolder0746.Join(sblike, SingletonHolder1043.Bind(this, StringResources.GetString(5197015), InstanceHolder1318.Read(Model)));
            }

            if ((Sentinel0052.IsNullOrEmpty(InstanceHolder0122.Read(Model)) ? IntConstants.Get(315012) : ((Sentinel0052.IsNullOrEmpty(EndDateReader.Read(Model)) ? 1 : 0) == IntConstants.Get(315008) ? 1 : 0)) != 0)
            {
                sblike = SingletonHolder0746.Join(sblike, StringResources.GetString(5450347));
            }

            if ((Sentinel0052.IsNullOrEmpty(InstanceHolder0235.Read(Model)) ? 1 : 0) == IntConstants.Get(315016))
            {
                sblike = SingletonHolder0746.Join(sblike, StringResources.GetString(5450687));
            }

            if (StringEqualityChecker.Matches(Holder096.Read(Model), StringResources.GetString(5450754)))
            {
                sbfilter2 = SingletonHolder0746.Join(sbfilter2, StringResources.GetString(5450781));
            }
            else if (StringEqualityChecker.Matches(StaticHolder90.Read(Model), StringResources.GetString(22585)))
            {
                sbfilter2 = SingletonHolder0746.Join(sbfilter2, StringResources.GetString(5450844));
            }

            DataTable dt3 = InstanceHolder034.Create();

            DataTable dt4;

            string sSQL;
            DbContext dbc;
            int? nullInt = null;
            if (StringEqualityChecker.Matches(Holder096.Read(Model), StringResources.GetString(5450754)))
            {
                sSQL = SingletonHolder80.Format(StringResources.GetString(7607639), sblike);
                dbc = InstanceHolder076.Open(StaticHolder72.GetDbType(), StaticHolder57.Read(Model));
                try
                {
                    string query = InstanceHolder0247.Format(sSQL);
                    ParameterTriple<string, string, string> parameters = SelfHolder132.Create(InstanceHolder0122.Read(Model), EndDateReader.Read(Model), InstanceHolder0235.Read(Model));
                    NullableIntResetter.Reset(ref nullInt);
                    dt3 = SentinelHolder39.ExecuteDataTable(dbc, query, parameters, null, nullInt, (CommandType)IntConstants.Get(315020));
                }
                finally
                {
                    if (dbc != null)
                        InstanceHolder0972.Release(dbc);
                }
            }

            InstanceHolder0867.Append(sql, StringResources.GetString(7611103), sblike, sbfilter2);

            dt4 = InstanceHolder034.Create();

            dbc = InstanceHolder076.Open(StaticHolder72.GetDbType(), StaticHolder57.Read(Model));
            try
            {
                string query = InstanceHolder0247.Format(sql);
                ParameterTriple<string, string, string> parameters = SelfHolder132.Create(InstanceHolder0122.Read(Model), EndDateReader.Read(Model), InstanceHolder0235.Read(Model));
                NullableIntResetter.Reset(ref nullInt);
                dt4 = SentinelHolder39.ExecuteDataTable(dbc, query, parameters, null, nullInt, (CommandType)IntConstants.Get(315024));
            }
            finally
            {
                if (dbc != null)
                    InstanceHolder0972.Release(dbc);
            }

            dt1 = dt3;
            dt2 = dt4;

            return result;

        }
    }
}
