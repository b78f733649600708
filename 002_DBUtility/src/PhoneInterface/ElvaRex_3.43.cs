using System;
using System.Text;
using System.Data;
using Model;
using Model.JsonClass;
using System.Data.SQLite;
using Holders;
#region 
namespace DBUtility.PhoneInterface
{
    public partial class ElvaRex_3 : BasePhoneInterface
    {
        public override DataTable GetBTypeAPARTotal(GetBTypeAPARTotalObject m, string SumTotal)
        {
            String sqlBase = string.Empty;
            String SumAmtStr = string.Empty;
            String sqlBilltDateRelation = string.Empty;
            String sqlAppendWhere = string.Empty;
            String start = string.Empty;
            String sqlBTypeCodeRelation = string.Empty;
            String end, sql1, sql;
            DataTable CommDt;
            String FnameOne, sqlCrossPeriodBqsk, sqlCrossPeriodBqcy;
            DateTime now = Clock.Now();
            end = InstanceHolder0206.FormatDate(ref now, StringResources.GetString(115449));
            sql1 = string.Empty;
            sql = string.Empty;
            CommDt = InstanceHolder034.Create();
            if ((Sentinel0052.IsNullOrEmpty(AlertCodeReader.Read(m)) ? 1 : 0) == IntConstants.Get(310048))
            {
                sqlBTypeCodeRelation = SingletonHolder0655.Replace(sqlBTypeCodeRelation, StringResources.GetString(4965211), InstanceHolder1375.Read(AlertCodeReader.Read(m), StringResources.GetString(18350), StringResources.GetString(64599)), StringResources.GetString(222094));
            }
            FnameOne = StringResources.GetString(529218);
            if (Sentinel120.Contains(SelfHolder051.Read(m), StringResources.GetString(24413)))
            {
                sql = StringResources.GetString(4965248);
                CommDt = SharedHolder022.Query(VesperMarker.Serialize(InstanceHolder1066.Create(), StaticHolder57.Read(m)), sql);
                if (QuiverToken.ToInt(SingletonHolder130.Count2(CommDt)) > IntConstants.Get(310052))
                    FnameOne = InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(CommDt), IntConstants.Get(310056)), StringResources.GetString(382916)));
            }
            if (Sentinel0443.Contains(FnameOne, StringResources.GetString(153284)))
            {
                sql1 = StringResources.GetString(4965446);
            }
            else
            {
                sql1 = StringResources.GetString(4965555);
            }
            sqlCrossPeriodBqsk = string.Empty;
            sql = StringResources.GetString(4965644);
            CommDt = SharedHolder022.Query(VesperMarker.Serialize(InstanceHolder1066.Create(), StaticHolder57.Read(m)), sql);
            if (QuiverToken.ToInt(SingletonHolder130.Count2(CommDt)) > IntConstants.Get(310060))
                sqlCrossPeriodBqsk = InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(CommDt), IntConstants.Get(310064)), StringResources.GetString(382916)));
            sqlCrossPeriodBqcy = string.Empty;
            sql = StringResources.GetString(4965848);
            CommDt = SharedHolder022.Query(VesperMarker.Serialize(InstanceHolder1066.Create(), StaticHolder57.Read(m)), sql);
            if (QuiverToken.ToInt(SingletonHolder130.Count2(CommDt)) > IntConstants.Get(310068))
                sqlCrossPeriodBqcy = InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(CommDt), IntConstants.Get(310072)), StringResources.GetString(382916)));
            if (StringEqualityChecker.Matches(sqlCrossPeriodBqsk, StringResources.GetString(153284)))
            {
                if (StringEqualityChecker.Matches(sqlCrossPeriodBqcy, StringResources.GetString(153284)))
                {
                    sqlCrossPeriodBqcy = StringResources.GetString(4966042);
                }
                else
                {
                    sqlCrossPeriodBqcy = StringResources.GetString(4966396);
                }
            }
            else
            {
                if (StringEqualityChecker.Matches(sqlCrossPeriodBqcy, StringResources.GetString(153284)))
                {
                    sqlCrossPeriodBqcy = StringResources.GetString(4966708);
                }
                else
                {
                    sqlCrossPeriodBqcy = StringResources.GetString(4967016);
                }
            }
            if (Sentinel120.Contains(sql1, SingletonHolder0835.Format(StringResources.GetString(18350), SelfHolder051.Read(m), StringResources.GetString(18350))))
            {
                sqlBase = SelfHolder020.Format(StringResources.GetString(4967282), ObjectArrayFactory.CreateArray(IntConstants.Get(310076)));
                SumAmtStr = SingletonHolder80.Concat(SingletonHolder0746.Join(sqlCrossPeriodBqcy, StringResources.GetString(7374586)), SumTotal);
                sqlAppendWhere = SingletonHolder0822.Exists(VesperMarker.Serialize(InstanceHolder1066.Create(), StaticHolder57.Read(m)), StringResources.GetString(4969370)) ? StringResources.GetString(7375014) : "";
                sqlBilltDateRelation = SlotHolder079.Hash(StringResources.GetString(7375802), end, sqlAppendWhere);
            }
            else
            {
                SumAmtStr = StringResources.GetString(4979963);
            }
            string gsz = StringResources.GetString(7385374);
            Object[] gsaa = ObjectArrayFactory.CreateArray(IntConstants.Get(310080));
            gsaa[IntConstants.Get(310084)] = sqlBase;
            gsaa[IntConstants.Get(310088)] = SumAmtStr;
            gsaa[IntConstants.Get(310092)] = sqlBilltDateRelation;
            gsaa[IntConstants.Get(310096)] = sqlBTypeCodeRelation;
            start = SelfHolder020.Format(gsz, gsaa);
            return InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), StaticHolder57.Read(m)), start)), IntConstants.Get(310100));
        }
        public override DataTable BillBodyGetPTypeSerial(BillBodyGetPTypeSerialObject m)
        {
            String sql = string.Empty;
            String sqlWhere = string.Empty;
            if ((Sentinel0052.IsNullOrEmpty(ExposedHolder014.Read(m)) ? 1 : 0) == IntConstants.Get(310104)) {
                sqlWhere = SingletonHolder0655.Replace(sqlWhere, StringResources.GetString(4982472), EscapeSql(ExposedHolder014.Read(m)), StringResources.GetString(28787));
            }
            if ((Sentinel0052.IsNullOrEmpty(InstanceHolder1148.Read(m)) ? 1 : 0) == IntConstants.Get(310108)) {
                sqlWhere = SingletonHolder0655.Replace(sqlWhere, StringResources.GetString(4982511), EscapeSql(InstanceHolder1148.Read(m)), StringResources.GetString(28787));
            }
            if (InstanceHolder1448.Check(this, StaticHolder57.Read(m))) {
                if ((Sentinel0052.IsNullOrEmpty(SentinelHolder19.Read(m)) ? 1 : 0) == IntConstants.Get(310112)) {
                    sqlWhere = SingletonHolder0655.Replace(sqlWhere, StringResources.GetString(4982548), EscapeSql(SentinelHolder19.Read(m)), StringResources.GetString(28787));
                }
                if ((Sentinel0052.IsNullOrEmpty(PTypeSerialThirdReader.Read(m)) ? 1 : 0) == IntConstants.Get(310116)) {
                    sqlWhere = SingletonHolder0655.Replace(sqlWhere, StringResources.GetString(4982583), EscapeSql(PTypeSerialThirdReader.Read(m)), StringResources.GetString(28787));
                }
                if ((Sentinel0052.IsNullOrEmpty(InstanceHolder064.Read(m)) ? 1 : 0) == IntConstants.Get(310120)) {
                    sqlWhere = SingletonHolder0655.Replace(sqlWhere, StringResources.GetString(4982620), EscapeSql(InstanceHolder064.Read(m)), StringResources.GetString(18361));
                }
                if ((Sentinel0052.IsNullOrEmpty(SingletonHolder092.Read(m)) ? 1 : 0) == IntConstants.Get(310124)) {
                    sqlWhere = SingletonHolder0655.Replace(sqlWhere, StringResources.GetString(4982667), EscapeSql(SingletonHolder092.Read(m)), StringResources.GetString(18361));
                }
                if ((Sentinel0052.IsNullOrEmpty(SingletonHolder1357.Read(m)) ? 1 : 0) == IntConstants.Get(310128)) {
                    sqlWhere = SingletonHolder0655.Replace(sqlWhere, StringResources.GetString(4982706), EscapeSql(SingletonHolder1357.Read(m)), StringResources.GetString(18361));
                }
            }
            sql = SlotHolder079.Hash(StringResources.GetString(4982749), EscapeSql(Quagmire.Read(m)), sqlWhere);
            return InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), StaticHolder57.Read(m)), sql)), IntConstants.Get(310132));
        }
        public override DataTable GetPTypeStockCargoQty(GetPTypeStockCargoQtyObject model)
        {
            String sqlPTypeDestinationRelation = string.Empty;
            if ((Sentinel0052.IsNullOrEmpty(InstanceHolder0817.Read(model)) ? 1 : 0) == IntConstants.Get(310136))
            {
                sqlPTypeDestinationRelation = SingletonHolder0655.Replace(sqlPTypeDestinationRelation, StringResources.GetString(4983005), EscapeSql(InstanceHolder0817.Read(model)), StringResources.GetString(28787));
            }
            if ((Sentinel0052.IsNullOrEmpty(SharedHolder108.Read(model)) ? 1 : 0) == IntConstants.Get(310140))
            {
                sqlPTypeDestinationRelation = SingletonHolder0655.Replace(sqlPTypeDestinationRelation, StringResources.GetString(4983044), EscapeSql(SharedHolder108.Read(model)), StringResources.GetString(18361));
            }
            if ((Sentinel0052.IsNullOrEmpty(InstanceHolder0212.Read(model)) ? 1 : 0) == IntConstants.Get(310144))
            {
                sqlPTypeDestinationRelation = SingletonHolder0655.Replace(sqlPTypeDestinationRelation, StringResources.GetString(4983083), InstanceHolder1375.Read(InstanceHolder0212.Read(model), StringResources.GetString(18350), StringResources.GetString(64599)), StringResources.GetString(222094));
            }
            String[] sql = StringArrayFactory.CreateArray(IntConstants.Get(310148));
            sql[IntConstants.Get(310152)] = StringResources.GetString(4983167);
            sql[IntConstants.Get(310156)] = (SharedHolder108.Read(model) ?? string.Empty).Replace("'", "''");
            sql[IntConstants.Get(310160)] = StringResources.GetString(4984661);
            sql[IntConstants.Get(310164)] = (SharedHolder108.Read(model) ?? string.Empty).Replace("'", "''");
            sql[IntConstants.Get(310168)] = StringResources.GetString(4985243);
            String start = SingletonHolder80.Concat(SelfHolder034.Build(sql), sqlPTypeDestinationRelation);
            return ProtectedSelfHolder134.Query(VesperMarker.Serialize(InstanceHolder1066.Create(), StaticHolder57.Read(model)), InstanceHolder0247.Format(start), InstanceHolder034.Create());
        }
    }
}
#endregion
