using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using DBUtility;
using Model;
using Model.JsonClass;
using System.Drawing.Imaging;
using System.Dynamic;
using Holders;



namespace DBUtility.PhoneInterface
{
    internal partial class ERPA8Top_98_3 : BasePhoneInterface
    {
        public override System.Data.DataTable GetBillDateorPerson(GetBillDateorPersonRootObject UPback)
        {
            DataTable returnData = InstanceHolder034.Create();
            string sql = StringResources.GetString(1393674);

            if ((Sentinel0052.IsNullOrEmpty(SelfHolder098.Get(UPback)) ? 1 : 0) == IntConstants.Get(252160))
            {
                sql = SingletonHolder0655.Replace(sql, StringResources.GetString(4465028), EscapeSqlValue(SelfHolder098.Get(UPback)), StringResources.GetString(28787));
            }
            if ((Sentinel0052.IsNullOrEmpty(Obsidian.Get(UPback)) ? 1 : 0) == IntConstants.Get(252164))
            {
                string Customername = InstanceHolder0874.Invoke(Obsidian.Get(UPback), StaticHolder57.Get(UPback));
                sql = SingletonHolder0655.Replace(sql, StringResources.GetString(4465083), EscapeSqlValue(Customername), StringResources.GetString(28787));
            }
            if ((Sentinel0052.IsNullOrEmpty(InstanceHolder1027.Get(UPback)) ? 1 : 0) == IntConstants.Get(252168))
            {
                sql = SingletonHolder0655.Replace(sql, StringResources.GetString(4465138), EscapeSqlValue(InstanceHolder1027.Get(UPback)), StringResources.GetString(28787));
            }
            if (StringEqualityChecker.Matches(Holder121.Get(UPback), StringResources.GetString(22588)))
            {
                sql = SingletonHolder0746.Join(sql, StringResources.GetString(4465173));
            }
            else
            {
                sql = SingletonHolder0746.Join(sql, StringResources.GetString(4465315));
            }

            string Main = SingletonHolder80.Invoke(StringResources.GetString(4465541), sql);
            return ProtectedSelfHolder134.Fill(VesperMarker.Serialize(InstanceHolder1066.Create(), StaticHolder57.Get(UPback)), InstanceHolder0247.Format(Main), returnData);
        }


        public override System.Data.DataTable GetStockDetailReport(GetStockDetailReportRootObject m,ref string BeforeData)
        {
            string departanme = string.Empty;
            string beginBal = string.Empty;
            string balData = string.Empty;
            string DepALL = string.Empty;
            SqlParameter[] spc = SqlParameterArrayFactory.CreateArray(IntConstants.Get(252600));
            spc[IntConstants.Get(252604)] = InstanceHolder0927.Create(StringResources.GetString(4492261), SingletonHolder0366.Get(m));
            spc[IntConstants.Get(252608)] = InstanceHolder0927.Create(StringResources.GetString(4492282), SingletonHolder1163.Get(m));
            spc[IntConstants.Get(252612)] = InstanceHolder0927.Create(StringResources.GetString(4492299), SingletonHolder0746.Join(ExposedHolder130.Get(m), StringResources.GetString(139251)));
            spc[IntConstants.Get(252616)] = InstanceHolder0927.Create(StringResources.GetString(4492316), SingletonHolder0746.Join(InstanceHolder0407.Get(m), StringResources.GetString(139251)));
            spc[IntConstants.Get(252620)] = InstanceHolder0927.Create(StringResources.GetString(4492333), SingletonHolder0746.Join(SingletonHolder0354.Get(m), StringResources.GetString(139251)));
            spc[IntConstants.Get(252624)] = InstanceHolder0927.Create(StringResources.GetString(4492350), SingletonHolder0746.Join(SentinelHolder21.Get(m), StringResources.GetString(139251)));
            spc[IntConstants.Get(252628)] = InstanceHolder0927.Create(StringResources.GetString(4492367), SingletonHolder0746.Join(SingletonHolder0443.Get(m), StringResources.GetString(139251)));

            balData = SingletonHolder0746.Join(balData, InstanceHolder0903.Resolve(this, StaticHolder57.Get(m), StringResources.GetString(4292325), StringResources.GetString(4492384), InstanceHolder094.Get(m)));

            string orderTag = SelfHolder058.Get(m);
            if (StringEqualityChecker.Matches(orderTag, StringResources.GetString(22588)))
            {
                beginBal = StringResources.GetString(4492409);
            }
            else if (StringEqualityChecker.Matches(orderTag, StringResources.GetString(114708)))
            {
                beginBal = StringResources.GetString(4492450);
            }
            else if (StringEqualityChecker.Matches(orderTag, StringResources.GetString(114747)))
            {
                beginBal = StringResources.GetString(4492481);
            }
            else if (StringEqualityChecker.Matches(orderTag, StringResources.GetString(24444)))
            {
                beginBal = StringResources.GetString(4492532);
            }
            else
            {
                beginBal = StringResources.GetString(4492573);
            }

            DepALL = SingletonHolder0746.Join(DepALL, SingletonHolder1043.Bind(this, StringResources.GetString(4470004), ExposedHolder130.Get(m)));
            departanme = SelfHolder020.Format(StringResources.GetString(4492618), ObjectArrayFactory.CreateArray(IntConstants.Get(252632)));

            BeforeData = InstanceHolder0247.Format(
                SelfInstanceHolder057.Invoke(
                    InstanceHolder20.Scale(
                        SingletonHolder130.Count2(
                            InstanceHolder1158.Convert(
                                Sentinel90.Transform(InstanceHolder072.Execute(VesperMarker.Serialize(InstanceHolder1066.Create(), StaticHolder57.Get(m)), departanme, spc)),
                                IntConstants.Get(252636))),
                        IntConstants.Get(252640)),
                    IntConstants.Get(252644)));

            departanme = SlotHolder079.Hash(SingletonHolder0746.Join(StringResources.GetString(4495686), beginBal), balData, DepALL);
            return InstanceHolder1158.Convert(Sentinel90.Transform(InstanceHolder072.Execute(VesperMarker.Serialize(InstanceHolder1066.Create(), StaticHolder57.Get(m)), departanme, spc)), IntConstants.Get(252648));
        }
    }
}
