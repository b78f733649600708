using System;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using System.IO;
using System.Web;
using Newtonsoft.Json;
using static DBUtility.WEBEditionName.BaseWEBEditionName;
using Model;
using static Model.WltKhtModel;
using static Model.Belrator_Select_Model;

namespace DBUtility.WEBEditionName
{
    internal partial class ElvaRex_3 : BaseWEBEditionName
    {
        public override DataTable GetBillDetailDataList(string Vchcode, string BillCode, string BillTypeID, ref int total, int page, int pageSize, string DBName)
        {
            string sqlCount = "";
            string searchWhere = "";
            DataTable dt = Holders.InstanceHolder034.Create();
            if ((Holders.Sentinel0052.IsNullOrEmpty(Vchcode) ? 1 : 0) == Holders.IntConstants.Get(179860))
            {
                searchWhere = Holders.SingletonHolder0746.Join(searchWhere, Holders.SingletonHolder80.Format(Holders.StringResources.GetString(1160153), EscapeSqlLiteral(Vchcode)));
            }
            if ((Holders.Sentinel0052.IsNullOrEmpty(BillCode) ? 1 : 0) == Holders.IntConstants.Get(179864))
            {
                searchWhere = Holders.SingletonHolder0746.Join(searchWhere, Holders.SingletonHolder80.Format(Holders.StringResources.GetString(1160198), EscapeSqlLiteral(BillCode)));
            }
            DbContext RF = Holders.InstanceHolder076.Open(Holders.StaticHolder72.GetKind(), DBName);
            try
            {
                sqlCount = Holders.SingletonHolder80.Format(Holders.StringResources.GetString(1160247), searchWhere);
                dt = Holders.SentinelHolder39.Query(RF, sqlCount, null, null, null, (CommandType)Holders.IntConstants.Get(179868));
            }
            finally
            {
                if (RF != null) { Holders.InstanceHolder0972.Release(RF); }
            }
            return dt;
        }
        public override DataTable GetKHTPtype(GetKHTPtypeModel model, ref int Total, string DBName)
        {
            string sqllist = "";
            string sqlcount = "";
            if (Holders.Sentinel0052.IsNullOrEmpty(Holders.ExposedHolder103.GetFrom(model)))
            {
                Holders.SingletonHolder1413.SetFrom(model, Holders.StringResources.GetString(151408));
            }
            sqlcount = Holders.SingletonHolder80.Format(Holders.StringResources.GetString(1171505), EscapeSqlLiteral(Holders.ExposedHolder103.GetFrom(model)));
            sqllist = Holders.Cornet.Build(Holders.StringResources.GetString(1171701), EscapeSqlLiteral(Holders.ExposedHolder103.GetFrom(model)), Holders.KilnToken.GetPageSize(model), (Holders.Sprocket.GetPage(model) - Holders.IntConstants.Get(179872)) * Holders.KilnToken.GetPageSize(model));
            Total = (int)Holders.SingletonHolder0104.ExecuteScalar(Holders.VesperMarker.Serialize(Holders.InstanceHolder1066.Create(), DBName), sqlcount);
            return Holders.InstanceHolder1158.Convert(Holders.Sentinel90.Transform(Holders.Supplier.Select2(Holders.VesperMarker.Serialize(Holders.InstanceHolder1066.Create(), DBName), sqllist)), Holders.IntConstants.Get(179876));
        }
        public override string BoolKHTPtypeHaveSon(string ParID, string From, string DBName)
        {
            string htmlhave = Holders.StringResources.GetString(22585);
            string sql = "";
            if (Holders.StringEqualityChecker.Matches(From, Holders.StringResources.GetString(329291)))
            {
                sql = Holders.SingletonHolder80.Format(Holders.StringResources.GetString(1185912), EscapeSqlLiteral(ParID));
            }
            else
            {
                sql = Holders.SingletonHolder80.Format(Holders.StringResources.GetString(1186088), EscapeSqlLiteral(ParID));
            }
            int ret = (int)Holders.SingletonHolder0104.ExecuteScalar(Holders.VesperMarker.Serialize(Holders.InstanceHolder1066.Create(), DBName), sql);
            if (ret > Holders.IntConstants.Get(179912))
            {
                htmlhave = Holders.StringResources.GetString(22588);
            }
            else
            {
                htmlhave = Holders.StringResources.GetString(22585);
            }
            return htmlhave;
        }
        public override DataTable GetKHTUserPtype(GetKHTUserPtypeModel model, ref int Total, string DBName)
        {
            string sql = Holders.SelfHolder020.Format(Holders.StringResources.GetString(1182370), Holders.ObjectArrayFactory.CreateArray(Holders.IntConstants.Get(179916)));
            int num = (int)Holders.SingletonHolder0104.ExecuteScalar(Holders.VesperMarker.Serialize(Holders.InstanceHolder1066.Create(), DBName), sql);
            DataTable dt = Holders.InstanceHolder034.Create();
            if (num > Holders.IntConstants.Get(179920))
            {
                string number = "";
                if ((Holders.Sentinel0052.IsNullOrEmpty(Holders.SharedHolder051.GetSerialNumber(model)) ? 1 : 0) == Holders.IntConstants.Get(179924))
                {
                    number = Holders.SingletonHolder0655.Replace(number, Holders.StringResources.GetString(1182500), EscapeSqlLiteral(Holders.SharedHolder051.GetSerialNumber(model)), Holders.StringResources.GetString(28787));
                }
                else
                {
                    number = Holders.SingletonHolder0655.Replace(number, Holders.StringResources.GetString(1182529), Holders.PineMarker.ToText(ref num), Holders.StringResources.GetString(28787));
                }

                string SqlCount = Holders.SingletonHolder80.Format(Holders.StringResources.GetString(1182596), number);
                Total = (int)Holders.SingletonHolder0104.ExecuteScalar(Holders.VesperMarker.Serialize(Holders.InstanceHolder1066.Create(), DBName), SqlCount);
                string sqlFormat = Holders.StringResources.GetString(1183236);
                object[] args = Holders.ObjectArrayFactory.CreateArray(Holders.IntConstants.Get(179928));
                args[Holders.IntConstants.Get(179932)] = number;
                args[Holders.IntConstants.Get(179936)] = Holders.StaticHolder64.GetPageSize(model);
                args[Holders.IntConstants.Get(179940)] = (Holders.ModelPageCounter.GetPage(model) - Holders.IntConstants.Get(179944)) * Holders.StaticHolder64.GetPageSize(model);
                args[Holders.IntConstants.Get(179948)] = Holders.SingletonHolder0015.GetValue(model);
                string sqllist = Holders.SelfHolder020.Format(sqlFormat, args);
                dt = Holders.InstanceHolder1158.Convert(Holders.Sentinel90.Transform(Holders.Supplier.Select2(Holders.VesperMarker.Serialize(Holders.InstanceHolder1066.Create(), DBName), sqllist)), Holders.IntConstants.Get(179952));
            }
            else
            {
                Total = Holders.IntConstants.Get(179956);
            }
            return dt;
        }
        /// <summary>
        /// 获取登录数据
        /// </summary>
        /// <param name="searchUserName"></param>
        /// <param name="page"></param>
        /// <param name="pageSize"></param>
        /// <param name="total"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetLoginData(string searchUserName, int page, int pageSize, ref int total, string DBName)
        {
            string searchWhere = "";
            if ((Holders.Sentinel0052.IsNullOrEmpty(searchUserName) ? 1 : 0) == Holders.IntConstants.Get(180436))
            {
                searchWhere = Holders.SingletonHolder0655.Replace(searchWhere, Holders.StringResources.GetString(1196293), EscapeSqlLiteral(searchUserName), Holders.StringResources.GetString(396578));
            }
            string sqlCount = Holders.SingletonHolder80.Format(Holders.StringResources.GetString(1196340), searchWhere);
            total = (int)Holders.SingletonHolder0104.ExecuteScalar(Holders.VesperMarker.Serialize(Holders.InstanceHolder1066.Create(), DBName), sqlCount);
            string sql = Holders.Cornet.Build(Holders.StringResources.GetString(1197038), searchWhere, pageSize, (page - Holders.IntConstants.Get(180440)) * pageSize);
            DataTable dt = Holders.InstanceHolder1158.Convert(Holders.Sentinel90.Transform(Holders.Supplier.Select2(Holders.VesperMarker.Serialize(Holders.InstanceHolder1066.Create(), DBName), sql)), Holders.IntConstants.Get(180444));


            return dt;
        }
        /// <summary>
        /// 获取订货单位
        /// </summary>
        /// <param name="DBName"></param>
        /// <param name="PTypeID"></param>
        /// <returns></returns>
        public override DataTable GetOrderingUnit(string DBName, string PTypeID)
        {
            DataTable dt = Holders.InstanceHolder034.Create();
            string sql = Holders.SelfHolder020.Format(Holders.StringResources.GetString(2682072), Holders.ObjectArrayFactory.CreateArray(Holders.IntConstants.Get(180448)));

            DbContext RF = Holders.InstanceHolder076.Open(Holders.StaticHolder72.GetKind(), DBName);
            try
            {
                dt = Holders.SentinelHolder39.Query(RF, Holders.InstanceHolder0247.Format(sql), Holders.Sentinel0823.Wrap(PTypeID), null, null, (CommandType)Holders.IntConstants.Get(180452));

            }
            finally
            {
                if (RF != null) { Holders.InstanceHolder0972.Release(RF); }
            }


            return dt;
        }

        public override DataTable GetBtypeList(BtypeListModel data, ref int Total, string DBName)
        {
            if (Holders.StringEqualityChecker.Matches(Holders.BtypeModelNameReader.Read(data), Holders.StringResources.GetString(1201010)))
            {
                string searhWhere = "";
                if (Holders.SingletonHolder059.GetLevel(data) == Holders.IntConstants.Get(180456))
                {
                    searhWhere = Holders.SingletonHolder0746.Join(searhWhere, Holders.StringResources.GetString(1201019));

                }
                else if (Holders.SingletonHolder059.GetLevel(data) == Holders.IntConstants.Get(180460))
                {
                    searhWhere = Holders.SingletonHolder0746.Join(searhWhere, Holders.StringResources.GetString(1201072));

                }
                string sql = Holders.SelfHolder020.Format(Holders.StringResources.GetString(1201125), Holders.ObjectArrayFactory.CreateArray(Holders.IntConstants.Get(180464)));
                DataTable dt = Holders.InstanceHolder1158.Convert(Holders.Sentinel90.Transform(Holders.Supplier.Select2(Holders.VesperMarker.Serialize(Holders.InstanceHolder1066.Create(), DBName), sql)), Holders.IntConstants.Get(180468));
                return dt;
            }
            else
            {
                SqlParameter[] ps = Holders.SqlParameterArrayFactory.CreateArray(Holders.IntConstants.Get(180472));
                ps[Holders.IntConstants.Get(180476)] = Holders.InstanceHolder0927.Create(Holders.StringResources.GetString(1202039), Holders.SingletonHolder0835.Format(Holders.StringResources.GetString(139251), Holders.YardstickToken.GetValue(data), Holders.StringResources.GetString(139251)));
                ps[Holders.IntConstants.Get(180480)] = Holders.InstanceHolder0927.Create(Holders.StringResources.GetString(151395), Holders.Sentinel0052.IsNullOrEmpty(Holders.InstanceHolder121.GetFrom(data)) ? Holders.StringResources.GetString(151408) : Holders.InstanceHolder121.GetFrom(data));
                string sql = "";
                if ((Holders.Sentinel0052.IsNullOrEmpty(Holders.YardstickToken.GetValue(data)) ? 1 : 0) == Holders.IntConstants.Get(180484))
                {
                    sql = Holders.SingletonHolder0746.Join(sql, Holders.StringResources.GetString(1201779));
                }
                else
                {
                    if ((Holders.Sentinel0052.IsNullOrEmpty(Holders.InstanceHolder121.GetFrom(data)) ? 1 : 0) == Holders.IntConstants.Get(180488))
                    {
                        sql = Holders.SingletonHolder0746.Join(sql, Holders.StringResources.GetString(1201955));
                    }
                    else
                    {
                        sql = Holders.SingletonHolder0746.Join(sql, Holders.StringResources.GetString(1201996));
                    }
                }
                if (Holders.SingletonHolder059.GetLevel(data) == Holders.IntConstants.Get(180492))
                {
                    sql = Holders.SingletonHolder0746.Join(sql, Holders.StringResources.GetString(2683948));
                   
                }
                else if (Holders.SingletonHolder059.GetLevel(data) == Holders.IntConstants.Get(180496))
                {
                    sql = Holders.SingletonHolder0746.Join(sql, Holders.StringResources.GetString(2684005));

                }
                string sqlCount = Holders.SingletonHolder80.Format(Holders.StringResources.GetString(1202064), sql);
                DataTable countTable = Holders.InstanceHolder1158.Convert(Holders.Sentinel90.Transform(Holders.InstanceHolder072.Select(Holders.VesperMarker.Serialize(Holders.InstanceHolder1066.Create(), DBName), sqlCount, ps)), Holders.IntConstants.Get(180500));
                Total = (int)Holders.SelfInstanceHolder057.GetItem(Holders.InstanceHolder20.Scale(Holders.SingletonHolder130.Count2(countTable), Holders.IntConstants.Get(180504)), Holders.IntConstants.Get(180508));
                string sqllist = Holders.Cornet.Build(Holders.StringResources.GetString(2222094), sql, Holders.SingletonHolder0882.GetPageSize(data), (Holders.Sentinel147.GetPage(data) - Holders.IntConstants.Get(180512)) * Holders.SingletonHolder0882.GetPageSize(data));
                DataTable dt = Holders.InstanceHolder1158.Convert(Holders.Sentinel90.Transform(Holders.InstanceHolder072.Select(Holders.VesperMarker.Serialize(Holders.InstanceHolder1066.Create(), DBName), sqllist, ps)), Holders.IntConstants.Get(180516));
                return dt;
            }
        }
    }
}
