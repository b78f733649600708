using Model;
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using Holders;

namespace DBUtility.WEBEditionName
{
    internal partial class WebEditionQueryProvider : BaseWEBEditionName
    {
        public override DataTable GetGraspPayData(string Business_ID, string STypeID, string ATypeID, string UserID, int page, int pageSize, ref int total, string DBName, string EditionName)
        {
            string StrSql = "";

            if ((Sentinel0052.IsNullOrEmpty(Business_ID) ? 1 : 0) == IntConstants.Get(116720))
            {
                StrSql = SingletonHolder0655.Replace(StrSql, StringResources.GetString(1128903), InstanceHolder1267.Combine(InstanceHolder1375.Read(Business_ID, StringResources.GetString(18350), StringResources.GetString(64599)), StringResources.GetString(1128950)), StringResources.GetString(28787));
            }

            if ((Sentinel0052.IsNullOrEmpty(STypeID) ? 1 : 0) == IntConstants.Get(116724))
            {
                StrSql = SingletonHolder0655.Replace(StrSql, StringResources.GetString(1128967), InstanceHolder1375.Read(STypeID, StringResources.GetString(18350), StringResources.GetString(64599)), StringResources.GetString(1129155));
            }

            if ((Sentinel0052.IsNullOrEmpty(ATypeID) ? 1 : 0) == IntConstants.Get(116728))
            {
                StrSql = SingletonHolder0655.Replace(StrSql, StringResources.GetString(1129250), InstanceHolder1375.Read(ATypeID, StringResources.GetString(18350), StringResources.GetString(64599)), StringResources.GetString(64606));
            }

            if ((Sentinel0052.IsNullOrEmpty(UserID) ? 1 : 0) == IntConstants.Get(116732))
            {
                StrSql = SingletonHolder0655.Replace(StrSql, StringResources.GetString(1129289), InstanceHolder1375.Read(UserID, StringResources.GetString(18350), StringResources.GetString(64599)), StringResources.GetString(1129473));
            }
            string Sql = SingletonHolder80.Apply(StringResources.GetString(2181545), StrSql);
            total = (int)SingletonHolder0104.Execute(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), Sql);
            string cus = StringResources.GetString(2182145);

            Object[] doc = ObjectArrayFactory.CreateArray(IntConstants.Get(116736));
            doc[IntConstants.Get(116740)] = StrSql;
            doc[IntConstants.Get(116744)] = pageSize;
            doc[IntConstants.Get(116748)] = (page - IntConstants.Get(116752)) * pageSize;
            doc[IntConstants.Get(116756)] = EditionName;
            Sql = SelfHolder020.Format(cus, doc);
            DataTable resultDataTable = InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), Sql)), IntConstants.Get(116760));
            return resultDataTable;
        }

        public override DataTable GetShareAccountData(string Business_ID, string BeginDate, string EndDate, string ShareUser, string BtypeID, string PayStatus, ref int total, ref DataTable dtSum, int page, int pageSize, string DBName)
        {
            string StrSql = "";

            if ((Sentinel0052.IsNullOrEmpty(Business_ID) ? 1 : 0) == IntConstants.Get(116764))
            {
                StrSql = SingletonHolder0655.Replace(StrSql, StringResources.GetString(1132796), InstanceHolder1479.Combine(Holder048.Prepare(Business_ID), StringResources.GetString(1128950)), StringResources.GetString(28787));
            }

            if ((Sentinel0052.IsNullOrEmpty(BeginDate) ? IntConstants.Get(116772) : ((Sentinel0052.IsNullOrEmpty(EndDate) ? 1 : 0) == IntConstants.Get(116768) ? 1 : 0)) != 0)
            {
                string[] str = StringArrayFactory.CreateArray(IntConstants.Get(116776));
                str[IntConstants.Get(116780)] = StrSql;
                str[IntConstants.Get(116784)] = StringResources.GetString(1132841);
                str[IntConstants.Get(116788)] = InstanceHolder1375.Read(BeginDate, StringResources.GetString(18350), StringResources.GetString(64599));
                str[IntConstants.Get(116792)] = StringResources.GetString(160466);
                str[IntConstants.Get(116796)] = InstanceHolder1375.Read(EndDate, StringResources.GetString(18350), StringResources.GetString(64599));
                str[IntConstants.Get(116800)] = StringResources.GetString(28787);
                StrSql = SelfHolder034.Build(str);
            }

            if ((Sentinel0052.IsNullOrEmpty(ShareUser) ? 1 : 0) == IntConstants.Get(116804))
            {
                StrSql = SingletonHolder0655.Replace(StrSql, StringResources.GetString(1132948), InstanceHolder1375.Read(ShareUser, StringResources.GetString(18350), StringResources.GetString(64599)), StringResources.GetString(64606));
            }

            if ((Sentinel0052.IsNullOrEmpty(BtypeID) ? 1 : 0) == IntConstants.Get(116808))
            {
                StrSql = SingletonHolder0655.Replace(StrSql, StringResources.GetString(1132995), InstanceHolder1375.Read(BtypeID, StringResources.GetString(18350), StringResources.GetString(64599)), StringResources.GetString(1133149));
            }

            if ((Sentinel0052.IsNullOrEmpty(PayStatus) ? 1 : 0) == IntConstants.Get(116812))
            {
                if (StringEqualityChecker.Matches(PayStatus, StringResources.GetString(22588)))
                    StrSql = SingletonHolder0746.Join(StrSql, StringResources.GetString(1133268));
                else if (StringEqualityChecker.Matches(PayStatus, StringResources.GetString(114708)))
                    StrSql = SingletonHolder0746.Join(StrSql, StringResources.GetString(1133317));
                else if (StringEqualityChecker.Matches(PayStatus, StringResources.GetString(114722)))
                    StrSql = SingletonHolder0746.Join(StrSql, StringResources.GetString(1133366));
            }

            string Sql = SingletonHolder80.Apply(StringResources.GetString(1133415), StrSql);
            total = (int)SingletonHolder0104.Execute(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), Sql);
            Sql = SingletonHolder80.Apply(StringResources.GetString(1134617), StrSql);
            dtSum = InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), Sql)), IntConstants.Get(116816));

            Sql = Cornet.Build(StringResources.GetString(2184999), StrSql, pageSize, (page - IntConstants.Get(116820)) * pageSize);
            return InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), Sql)), IntConstants.Get(116824));
        }


        public override DataTable GetDetailDispatchPtypeList(string dispatchDate_begin, string dispatchDate_end, string userid, string dispatchState, string dispatchBilltype, ref int total, int page, int pageSize, string DBName)
        {
            DataTable[] dtRelume = DataTableArrayFactory.CreateArray(IntConstants.Get(116932));
            string sql = string.Empty;
            string strwhere = string.Empty;
            DataTable dt = InstanceHolder034.Create();
            if ((Sentinel0052.IsNullOrEmpty(dispatchDate_begin) ? IntConstants.Get(116940) : ((Sentinel0052.IsNullOrEmpty(dispatchDate_end) ? 1 : 0) == IntConstants.Get(116936) ? 1 : 0)) != 0)
            {
                strwhere = SingletonHolder0746.Join(strwhere, SlotHolder079.Hash(StringResources.GetString(2195140), InstanceHolder1375.Read(dispatchDate_begin, StringResources.GetString(18350), StringResources.GetString(64599)), InstanceHolder1375.Read(dispatchDate_end, StringResources.GetString(18350), StringResources.GetString(64599))));
            }
            if ((Sentinel0052.IsNullOrEmpty(userid) ? 1 : 0) == IntConstants.Get(116944))
            {
                strwhere = SingletonHolder0746.Join(strwhere, SingletonHolder80.Apply(StringResources.GetString(2195434), InstanceHolder1375.Read(userid, StringResources.GetString(18350), StringResources.GetString(64599))));
            }
            if ((Sentinel0052.IsNullOrEmpty(dispatchBilltype) ? 1 : 0) == IntConstants.Get(116948))
            {
                dispatchBilltype = InstanceHolder1375.Read(dispatchBilltype, StringResources.GetString(18350), StringResources.GetString(64599));
                strwhere = SingletonHolder0746.Join(strwhere, SingletonHolder80.Apply(StringResources.GetString(1146586), dispatchBilltype));
            }
            DbContext contextEDIDB = InstanceHolder076.Open(StaticHolder72.Current(), DBName);
            int? optionalValue = null;
            try
            {
                sql = Cornet.Build(StringResources.GetString(2195479), (page - IntConstants.Get(116952)) * pageSize + IntConstants.Get(116956), page * pageSize, strwhere);
                NullableIntResetter.Reset(ref optionalValue);
                dtRelume = Sentinel0133.Query(contextEDIDB, sql, null, null, optionalValue, (CommandType)IntConstants.Get(116960));
                if (dtRelume.Count() > IntConstants.Get(116964))
                {
                    total = Holder073.ToInt(SelfInstanceHolder057.GetItem(InstanceHolder20.Scale(SingletonHolder130.Count2(dtRelume[IntConstants.Get(116968)]), IntConstants.Get(116972)), IntConstants.Get(116976)));
                    dt = dtRelume[IntConstants.Get(116980)];
                }
            }
            finally
            {
                if (contextEDIDB != null)
                    InstanceHolder0972.Close(contextEDIDB);
            }
            return dt;
        }

        public override DataTable GetBillDetailDataList(string Vchcode, string BillCode, string BillTypeID, ref int total, int page, int pageSize, string DBName)
        {
            string sql = "";
            string strwhere = "";
            DataTable dt = InstanceHolder034.Create();

            if ((Sentinel0052.IsNullOrEmpty(Vchcode) ? 1 : 0) == IntConstants.Get(116984))
            {
                strwhere = SingletonHolder0746.Join(strwhere, SingletonHolder80.Apply(StringResources.GetString(1160153), InstanceHolder1375.Read(Vchcode, StringResources.GetString(18350), StringResources.GetString(64599))));
            }
            if ((Sentinel0052.IsNullOrEmpty(BillCode) ? 1 : 0) == IntConstants.Get(116988))
            {
                strwhere = SingletonHolder0746.Join(strwhere, SingletonHolder80.Apply(StringResources.GetString(1160198), InstanceHolder1375.Read(BillCode, StringResources.GetString(18350), StringResources.GetString(64599))));
            }
            DbContext contextEDIDB = InstanceHolder076.Open(StaticHolder72.Current(), DBName);
            int? optionalValue = null;
            try
            {
                sql = SingletonHolder80.Apply(StringResources.GetString(2199151), strwhere);
                NullableIntResetter.Reset(ref optionalValue);
                dt = SentinelHolder39.QueryTable(contextEDIDB, sql, null, null, optionalValue, (CommandType)IntConstants.Get(116992));

            }
            finally
            {
                if (contextEDIDB != null)
                    InstanceHolder0972.Close(contextEDIDB);
            }
            return dt;

        }
        public override DataTable GetKHTPtype(Model.WltKhtModel.GetKHTPtypeModel model, ref int Total, string DBName)
        {
            string Sql = "";
            string strwhere = "";
            if (Sentinel0052.IsNullOrEmpty(ExposedHolder103.GetValue(model)))
            {
                SingletonHolder1413.SetValue(model, StringResources.GetString(151408));
            }
            strwhere = SingletonHolder80.Apply(StringResources.GetString(1171505), InstanceHolder1375.Read(ExposedHolder103.GetValue(model), StringResources.GetString(18350), StringResources.GetString(64599)));
            Sql = Cornet.Build(StringResources.GetString(2200765), InstanceHolder1375.Read(ExposedHolder103.GetValue(model), StringResources.GetString(18350), StringResources.GetString(64599)), KilnToken.GetValue(model), (Sprocket.GetValue(model) - IntConstants.Get(116996)) * KilnToken.GetValue(model));
            Total = (int)SingletonHolder0104.Execute(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), strwhere);

            return InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), Sql)), IntConstants.Get(117000));
        }

        public override string BoolKHTPtypeHaveSon(string ParID, string From, string DBName)
        {
            string result = StringResources.GetString(22585);
            string strWhere = "";
            if (StringEqualityChecker.Matches(From, StringResources.GetString(329291)))
            {
                strWhere = SingletonHolder80.Apply(StringResources.GetString(1185912), InstanceHolder1375.Read(ParID ?? "", StringResources.GetString(18350), StringResources.GetString(64599)));
            }
            else
            {
                strWhere = SingletonHolder80.Apply(StringResources.GetString(1186088), InstanceHolder1375.Read(ParID ?? "", StringResources.GetString(18350), StringResources.GetString(64599)));
            }
            int count = (int)SingletonHolder0104.Execute(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), strWhere);
            if (count > IntConstants.Get(117032))
            {
                result = StringResources.GetString(22588);
            }
            else
            {
                result = StringResources.GetString(22585);
            }
            return result;
        }

    }
}
