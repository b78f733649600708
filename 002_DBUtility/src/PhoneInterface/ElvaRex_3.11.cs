namespace DBUtility.PhoneInterface
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;
    using Holders;
    using Model.JsonClass;

    public partial class ElvaRex_3 : BasePhoneInterface
    {
        /// <summary>
        /// 库存查询接口
        /// </summary>
        /// <param name="DbName">账套</param>
        /// <param name="KTypeid">商品仓库编号</param>
        /// <param name="PTypeid">商品信息编号</param>
        /// <returns>库存查询数据</returns>
        public override DataTable GetStockGoodsNumber(string DbName, string KTypeid, string PTypeid)
        {
            string Wherestr = "";
            StringBuilder Sqlstr = new StringBuilder();
            if (SingletonHolder0595.AreEqual(Holder048.Normalize(InstanceHolder0247.Format(PTypeid)), ""))
            {
                Wherestr = SingletonHolder0655.Replace(Wherestr, StringResources.GetString(4456000), PTypeid, StringResources.GetString(4456035));
            }

            if (SingletonHolder0595.AreEqual(Holder048.Normalize(InstanceHolder0247.Format(KTypeid)), ""))
            {
                Wherestr = SingletonHolder0655.Replace(Wherestr, StringResources.GetString(4456048), KTypeid, StringResources.GetString(30185));
            }

            InstanceHolder1064.Append(Sqlstr, StringResources.GetString(4456083));
            InstanceHolder1064.Append(Sqlstr, StringResources.GetString(4456329));
            InstanceHolder1064.Append(Sqlstr, StringResources.GetString(4456517));
            InstanceHolder1064.Append(Sqlstr, StringResources.GetString(4456647));
            InstanceHolder1064.Append(Sqlstr, StringResources.GetString(4456879));
            InstanceHolder1064.Append(Sqlstr, StringResources.GetString(4456914));
            InstanceHolder1064.Append(Sqlstr, StringResources.GetString(4457001));

            if (SingletonHolder0595.AreEqual(Sentinel0603.GetValue(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), StringResources.GetString(4457165), IntConstants.Get(304096)), StringResources.GetString(22585)))
            {
                InstanceHolder1064.Append(Sqlstr, StringResources.GetString(7121797));
            }

            InstanceHolder1064.Append(Sqlstr, SingletonHolder0746.Join(StringResources.GetString(7122079), Wherestr));
            InstanceHolder1064.Append(Sqlstr, StringResources.GetString(4457715));
            InstanceHolder1064.Append(Sqlstr, StringResources.GetString(4457895));

            return InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), InstanceHolder0247.Format(Sqlstr))), IntConstants.Get(304100));
        }

        /// <summary>
        /// 流水查询
        /// </summary>
        /// <param name="UPback">前端json对象</param>
        /// <returns>流水对象</returns>
        public override DataTable GetSerialBill(GetSerialBillRootObject UPback)
        {
            DataTable dt = new DataTable();
            string Wherestr = SelfInstanceHolder140.BuildWhere(this, StaticHolder57.Get(UPback), StringResources.GetString(419024), ExposedHolder063.Get(UPback));
            if ((Sentinel0052.IsNullOrEmpty(Wherestr) ? 1 : 0) == IntConstants.Get(304104))
            {
                try
                {
                    string sqlS = SingletonHolder80.Combine(StringResources.GetString(4458097), Wherestr);
                    using (DbContext conn = InstanceHolder076.Open(StaticHolder72.Create(), StaticHolder57.Get(UPback)))
                    {
                        string cmds = sqlS;
                        Dictionary<string, string> dics = SingletonHolder1453.CreateParameters(StaticHolder02.Get(UPback), SingletonHolder53.Get(UPback));
                        int? cmdt = null;
                        dt = SentinelHolder39.Query(conn, cmds, dics, null, cmdt, (CommandType)IntConstants.Get(304108));
                    }
                }
                catch (Exception ex)
                {
                    Sentinel1153.Log(Holder068.Get(UPback), StringResources.GetString(4458247), InstanceHolder0247.Format(ex));
                }
            }

            return dt;
        }

        /// <summary>
        /// 流水查询
        /// </summary>
        /// <param name="DbName">账套</param>
        /// <param name="STypeID_">业务类型</param>
        /// <param name="KtypeId">仓库ID</param>
        /// <param name="PtypeId">商品信息编号</param>
        /// <returns>流水查询数据</returns>
        public override DataTable GetSerialStock(string DbName, string STypeID_, string KtypeId, string PtypeId)
        {
            DataTable dt = new DataTable();
            string Wherestr = "";
            Wherestr = SingletonHolder1043.Bind(this, StringResources.GetString(4458274), KtypeId);
            Wherestr = SingletonHolder0746.Join(Wherestr, SingletonHolder1043.Bind(this, StringResources.GetString(4458293), STypeID_));
            if ((Sentinel0052.IsNullOrEmpty(PtypeId) ? 1 : 0) == IntConstants.Get(304112))
            {
                Wherestr = SingletonHolder0655.Replace(Wherestr, StringResources.GetString(4458312), PtypeId, StringResources.GetString(18361));
            }

            var sql = SingletonHolder0835.Format(StringResources.GetString(7122223), Wherestr, StringResources.GetString(7122923));
            return ProtectedSelfHolder134.Fill(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), InstanceHolder0247.Format(sql), dt);
        }

        /// <summary>
        /// 流水追踪接口
        /// </summary>
        /// <param name="model">前端json对象</param>
        /// <returns>流水追踪对象</returns>
        public override DataTable GetSerialTrackOnLine(GetSerialTrackOnLineRootObject model)
        {
            DataTable dt = new DataTable();
            string Wherestr = "";
            Wherestr = SingletonHolder0746.Join(Wherestr, InstanceHolder0903.Resolve(this, StaticHolder57.Get(model), StringResources.GetString(4292183), StringResources.GetString(4459300), InstanceHolder094.Get(model)));
            var sqlS = SingletonHolder80.Combine(SingletonHolder0835.Format(StringResources.GetString(7123095), Wherestr, StringResources.GetString(7125281)), InstanceHolder1406.Get(model));
            return ProtectedSelfHolder134.Fill(VesperMarker.Serialize(InstanceHolder1066.Create(), StaticHolder57.Get(model)), InstanceHolder0247.Format(sqlS), dt);
        }

        /// <summary>
        /// 按条码查询商品
        /// </summary>
        /// <param name="m">前端条码查询对象</param>
        /// <returns>订单明细数据</returns>
        public override DataTable BillHeadGetPTypeBySerial(BillHeadGetPTypeBySerialRootObject m)
        {
            StringBuilder sqlS = new StringBuilder();
            string w = string.Empty;
            if (InstanceHolder1448.Check(this, StaticHolder57.Get(m)))
            {
                w = SelfHolder020.Format(StringResources.GetString(4462979), ObjectArrayFactory.CreateArray(IntConstants.Get(304116)));
            }

            if (StringEqualityChecker.Matches(Holder018.Get(m), StringResources.GetString(4463341)))
            {
                SentinelHolder109.Append(SentinelHolder109.Append(sqlS, StringResources.GetString(4463346)), StringResources.GetString(26729));
                SentinelHolder109.Append(SentinelHolder109.Append(sqlS, StringResources.GetString(4463642)), StringResources.GetString(26729));
                SentinelHolder109.Append(SentinelHolder109.Append(sqlS, StringResources.GetString(4463717)), StringResources.GetString(26729));
                SentinelHolder109.Append(SentinelHolder109.Append(sqlS, StringResources.GetString(1371488)), StringResources.GetString(26729));
                SentinelHolder109.Append(SentinelHolder109.Append(sqlS, StringResources.GetString(4463740)), StringResources.GetString(26729));
                SentinelHolder109.Append(SentinelHolder109.Append(sqlS, StringResources.GetString(4464128)), StringResources.GetString(26729));
                SentinelHolder109.Append(SentinelHolder109.Append(sqlS, SingletonHolder0746.Join(StringResources.GetString(4464312), w)), StringResources.GetString(26729));
                SentinelHolder109.Append(sqlS, StringResources.GetString(4464454));
            }
            else if (StringEqualityChecker.Matches(Holder018.Get(m), StringResources.GetString(4464616)))
            {
                SentinelHolder109.Append(SentinelHolder109.Append(sqlS, StringResources.GetString(4463346)), StringResources.GetString(26729));
                SentinelHolder109.Append(SentinelHolder109.Append(sqlS, StringResources.GetString(4464623)), StringResources.GetString(26729));
                SentinelHolder109.Append(SentinelHolder109.Append(sqlS, StringResources.GetString(4463717)), StringResources.GetString(26729));
                SentinelHolder109.Append(SentinelHolder109.Append(sqlS, StringResources.GetString(1371488)), StringResources.GetString(26729));
                SentinelHolder109.Append(SentinelHolder109.Append(sqlS, StringResources.GetString(4463740)), StringResources.GetString(26729));
                SentinelHolder109.Append(SentinelHolder109.Append(sqlS, StringResources.GetString(4464128)), StringResources.GetString(26729));
                SentinelHolder109.Append(SentinelHolder109.Append(sqlS, SingletonHolder0746.Join(StringResources.GetString(4464694), w)), StringResources.GetString(26729));
                SentinelHolder109.Append(sqlS, StringResources.GetString(4464832));
            }

            SqlParameter[] parameters = SqlParameterArrayFactory.CreateArray(IntConstants.Get(304120));
            parameters[IntConstants.Get(304124)] = InstanceHolder0927.CreateParameter(StringResources.GetString(4464996), ProtectedSelfHolder121.Get(m));
            parameters[IntConstants.Get(304128)] = InstanceHolder0927.CreateParameter(StringResources.GetString(4465013), InstanceHolder0706.Get(m));
            return InstanceHolder1158.Convert(Sentinel90.Transform(InstanceHolder072.Select(VesperMarker.Serialize(InstanceHolder1066.Create(), StaticHolder57.Get(m)), InstanceHolder0247.Format(sqlS), parameters)), IntConstants.Get(304132));
        }
    }
}
