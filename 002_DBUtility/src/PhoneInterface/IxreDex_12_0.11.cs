using Holders;

namespace DBUtility.PhoneInterface
{
    public partial class IxreDex_12_0 : BasePhoneInterface
    {
        public override System.Data.DataTable GetStockGoodsNumber(string DbName, string KTypeid, string PTypeid)
        {
            System.Data.DataTable dataTable = InstanceHolder034.Create();
            string text = "";
            System.Text.StringBuilder conditions = SingletonHolder1144.Create();
            if (SingletonHolder0595.AreEqual(Holder048.Trim(InstanceHolder0247.Format(PTypeid)), ""))
            {
                text = SingletonHolder0655.Replace(text, StringResources.GetString(7702532), PTypeid, StringResources.GetString(838451));
            }
            if (SingletonHolder0595.AreEqual(Holder048.Trim(InstanceHolder0247.Format(KTypeid)), ""))
            {
                text = SingletonHolder0655.Replace(text, StringResources.GetString(7702569), KTypeid, StringResources.GetString(511289));
            }
            System.Text.StringBuilder strsql = InstanceHolder1064.Append(conditions, StringResources.GetString(8125600));
            System.Text.StringBuilder strsql2 = InstanceHolder1064.Append(conditions, StringResources.GetString(8125699));
            System.Text.StringBuilder strsql3 = InstanceHolder1064.Append(conditions, StringResources.GetString(8125782));
            System.Text.StringBuilder strsql4 = InstanceHolder1064.Append(conditions, StringResources.GetString(8125907));
            System.Text.StringBuilder strsql5 = InstanceHolder1064.Append(conditions, StringResources.GetString(8126075));
            System.Text.StringBuilder strsql6 = InstanceHolder1064.Append(conditions, StringResources.GetString(8126245));
            System.Text.StringBuilder strsql7 = InstanceHolder1064.Append(conditions, StringResources.GetString(8126585));
            System.Text.StringBuilder strsql8 = InstanceHolder1064.Append(conditions, StringResources.GetString(8126883));
            System.Text.StringBuilder strsql9 = InstanceHolder1064.Append(conditions, StringResources.GetString(8126942));
            System.Text.StringBuilder text2 = InstanceHolder1064.Append(conditions, StringResources.GetString(8127096));
            System.Text.StringBuilder strsql10 = InstanceHolder1064.Append(conditions, SingletonHolder0746.Join(StringResources.GetString(838386), text));

            return InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), InstanceHolder0247.Format(conditions))), IntConstants.Get(322144));
        }

        public override System.Data.DataTable GetSerialStock(string DbName, string STypeID_, string KtypeId, string PtypeId)
        {
            System.Data.DataTable dataTable = InstanceHolder034.Create();
            string text = "";
            text = SingletonHolder1043.Bind(this, StringResources.GetString(4458274), KtypeId);
            text = SingletonHolder0746.Join(text, SingletonHolder1043.Bind(this, StringResources.GetString(4458293), STypeID_));
            if ((Sentinel0052.IsNullOrEmpty(PtypeId) ? 1 : 0) == IntConstants.Get(322164))
            {
                text = SingletonHolder0655.Replace(text, StringResources.GetString(4458312), EscapeSqlLiteral(PtypeId), StringResources.GetString(18361));
            }
            string text2 = SingletonHolder0746.Join(StringResources.GetString(8128350), text);

            return ProtectedSelfHolder134.Fill(VesperMarker.Serialize(InstanceHolder1066.Create(), DbName), InstanceHolder0247.Format(text2), dataTable);
        }

        public override System.Data.DataTable GetSerialTrackOnLine(Model.JsonClass.GetSerialTrackOnLineRootObject model)
        {
            System.Data.DataTable dataTable = InstanceHolder034.Create();
            string text = "";
            text = SingletonHolder0746.Join(text, InstanceHolder0903.Resolve(this, StaticHolder57.Get(model), StringResources.GetString(4292183), StringResources.GetString(4459300), InstanceHolder094.Get(model)));
            string sql = SingletonHolder80.Combine(SingletonHolder0835.Format(StringResources.GetString(8128824), text, StringResources.GetString(8129800)), InstanceHolder1406.Get(model));
            return ProtectedSelfHolder134.Fill(VesperMarker.Serialize(InstanceHolder1066.Create(), StaticHolder57.Get(model)), InstanceHolder0247.Format(sql), dataTable);
        }

        public override System.Data.DataTable BillHeadGetPTypeBySerial(Model.JsonClass.BillHeadGetPTypeBySerialRootObject m)
        {
            System.Text.StringBuilder strsql = SingletonHolder1144.Create();
            bool stocktakingHighMode = StringEqualityChecker.Matches(Holder018.Get(m), StringResources.GetString(4463341));
            if (stocktakingHighMode)
            {
                System.Text.StringBuilder strsql2 = SentinelHolder109.Append(strsql, StringResources.GetString(7759824));
                System.Text.StringBuilder strsql3 = SentinelHolder109.Append(strsql, StringResources.GetString(8131328));
                System.Text.StringBuilder strsql4 = SentinelHolder109.Append(strsql, StringResources.GetString(7760358));
                System.Text.StringBuilder strsql5 = SentinelHolder109.Append(strsql, StringResources.GetString(8131616));
                System.Text.StringBuilder strsql6 = SentinelHolder109.Append(strsql, StringResources.GetString(7760603));
                System.Text.StringBuilder strsql7 = SentinelHolder109.Append(strsql, StringResources.GetString(7760809));
            }
            else
            {
                bool isOur = StringEqualityChecker.Matches(Holder018.Get(m), StringResources.GetString(4464616));
                if (isOur)
                {
                    System.Text.StringBuilder strsql8 = SentinelHolder109.Append(strsql, StringResources.GetString(7760991));
                    System.Text.StringBuilder strsql9 = SentinelHolder109.Append(strsql, StringResources.GetString(8131784));
                    System.Text.StringBuilder strsql10 = SentinelHolder109.Append(strsql, StringResources.GetString(7761565));
                    System.Text.StringBuilder strsql11 = SentinelHolder109.Append(strsql, StringResources.GetString(8132062));
                    System.Text.StringBuilder strsql12 = SentinelHolder109.Append(strsql, StringResources.GetString(7762115));
                }
            }
            System.Data.SqlClient.SqlParameter[] cmdParms = SqlParameterArrayFactory.CreateArray(IntConstants.Get(322168));
            cmdParms[IntConstants.Get(322172)] = InstanceHolder0927.Create(StringResources.GetString(4464996), ProtectedSelfHolder121.Get(m));
            cmdParms[IntConstants.Get(322176)] = InstanceHolder0927.Create(StringResources.GetString(4465013), InstanceHolder0706.Get(m));
            System.Data.SqlClient.SqlParameter[] cmdParams = cmdParms;
            return InstanceHolder1158.Convert(Sentinel90.Transform(InstanceHolder072.Select(VesperMarker.Serialize(InstanceHolder1066.Create(), StaticHolder57.Get(m)), InstanceHolder0247.Format(strsql), cmdParams)), IntConstants.Get(322180));
        }

        public override System.Data.DataTable GetBillDateorPerson(Model.JsonClass.GetBillDateorPersonRootObject UPback)
        {
            System.Data.DataTable dataTable = InstanceHolder034.Create();
            System.Data.DataRow dataRow = DataRowHolder.CurrentRow;
            System.Data.DataColumn column = InstanceHolder048.Add(SlotHolder026.GetColumns(dataTable), StringResources.GetString(1314375));
            System.Data.DataColumn column2 = InstanceHolder048.Add(SlotHolder026.GetColumns(dataTable), StringResources.GetString(8138630));
            System.Data.DataColumn column3 = InstanceHolder048.Add(SlotHolder026.GetColumns(dataTable), StringResources.GetString(8138651));
            System.Data.DataColumn column4 = InstanceHolder048.Add(SlotHolder026.GetColumns(dataTable), StringResources.GetString(8138680));
            System.Data.DataColumn column5 = InstanceHolder048.Add(SlotHolder026.GetColumns(dataTable), StringResources.GetString(8138703));
            System.Data.DataColumn column6 = InstanceHolder048.Add(SlotHolder026.GetColumns(dataTable), StringResources.GetString(8138722));
            System.Data.DataColumn column7 = InstanceHolder048.Add(SlotHolder026.GetColumns(dataTable), StringResources.GetString(8138739));
            string sql = StringResources.GetString(1393674);
            if ((Sentinel0052.IsNullOrEmpty(SelfHolder098.Get(UPback)) ? 1 : 0) == IntConstants.Get(322264))
            {
                sql = SingletonHolder0655.Replace(sql, StringResources.GetString(8138760), EscapeSqlLiteral(SelfHolder098.Get(UPback)), StringResources.GetString(28787));
            }
            bool flag = (Sentinel0052.IsNullOrEmpty(Obsidian.Get(UPback)) ? 1 : 0) == IntConstants.Get(322268);
            if (flag)
            {
                string authority = InstanceHolder0874.Build(Obsidian.Get(UPback), StaticHolder57.Get(UPback));
                sql = SingletonHolder0655.Replace(sql, StringResources.GetString(8138797), authority, StringResources.GetString(28787));
            }
            bool flag2 = (Sentinel0052.IsNullOrEmpty(InstanceHolder1027.Get(UPback)) ? 1 : 0) == IntConstants.Get(322272);
            if (flag2)
            {
                sql = SingletonHolder0655.Replace(sql, StringResources.GetString(8138834), EscapeSqlLiteral(InstanceHolder1027.Get(UPback)), StringResources.GetString(28787));
            }
            string sql2 = SingletonHolder80.Combine(StringResources.GetString(8138871), sql);
            return InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), StaticHolder57.Get(UPback)), InstanceHolder0247.Format(sql2))), IntConstants.Get(322276));
        }
    }

}
