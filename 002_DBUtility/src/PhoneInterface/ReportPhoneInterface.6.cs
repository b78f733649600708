using System;
using System.Data;
using Holders;
using Model.JsonClass;

namespace DBUtility.PhoneInterface
{
    internal partial class ReportPhoneInterface: BasePhoneInterface
    {

        public override DataTable GetBillDateorPerson(GetBillDateorPersonRootObject UPback)
        {
            string wheresql = StringResources.GetString(1393674);
            if ((Sentinel0052.IsNullOrEmpty(SelfHolder098.Get(UPback)) ? 1 : 0) == IntConstants.Get(280172))
            {
                wheresql = SingletonHolder0655.Replace(wheresql, StringResources.GetString(5941516), SelfHolder098.Get(UPback), StringResources.GetString(28787));
            }
            if ((Sentinel0052.IsNullOrEmpty(Obsidian.Get(UPback)) ? 1 : 0) == IntConstants.Get(280176))
            {

                string fzr_ygcode = InstanceHolder0874.Resolve(Obsidian.Get(UPback), StaticHolder57.Get(UPback));
                wheresql = SingletonHolder0655.Replace(wheresql, StringResources.GetString(5941561), fzr_ygcode, StringResources.GetString(28787));
            }
            if ((Sentinel0052.IsNullOrEmpty(InstanceHolder1027.Get(UPback)) ? 1 : 0) == IntConstants.Get(280180))
            {
                wheresql = SingletonHolder0655.Replace(wheresql, StringResources.GetString(5941606), InstanceHolder1027.Get(UPback), StringResources.GetString(28787));
            }
            if (StringEqualityChecker.Matches(Holder121.Get(UPback), StringResources.GetString(22588)))
            {
                wheresql = SingletonHolder0746.Join(wheresql, StringResources.GetString(5941643));
            }
            string strRow = SingletonHolder80.Compose(StringResources.GetString(5941700), wheresql);
            return InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), StaticHolder57.Get(UPback)), strRow)), IntConstants.Get(280184));
        }


        public override DataTable GetAuditBillQty(GetAuditBillQty model)
        {
            DataTable dt = InstanceHolder034.Create();
            IDataParameter[] para = DataParameterArrayFactory.CreateArray(IntConstants.Get(280392));
            para[IntConstants.Get(280396)] = InstanceHolder0927.Create(StringResources.GetString(5944954), StringResources.GetString(22585));
            para[IntConstants.Get(280400)] = InstanceHolder0927.Create(StringResources.GetString(5944973), StringResources.GetString(151408));
            para[IntConstants.Get(280404)] = InstanceHolder0927.Create(StringResources.GetString(5944994), StringResources.GetString(151408));
            para[IntConstants.Get(280408)] = InstanceHolder0927.Create(StringResources.GetString(5945015), SentinelHolder35.Get(model));
            para[IntConstants.Get(280412)] = InstanceHolder0927.Create(StringResources.GetString(5945040), SingletonHolder0536.Get(model));
            para[IntConstants.Get(280416)] = InstanceHolder0927.Create(StringResources.GetString(5945061), StaticHolder08.Get(model));
            para[IntConstants.Get(280420)] = InstanceHolder0927.Create(StringResources.GetString(5945084), Sentinel20.Get(model));
            para[IntConstants.Get(280424)] = InstanceHolder0927.Create(StringResources.GetString(5945105), StringResources.GetString(22585));
            para[IntConstants.Get(280428)] = InstanceHolder0927.Create(StringResources.GetString(5945122), StringResources.GetString(22585));
            para[IntConstants.Get(280432)] = InstanceHolder0927.Create(StringResources.GetString(5945141), StringResources.GetString(5945160));
            para[IntConstants.Get(280436)] = InstanceHolder0927.Create(StringResources.GetString(5945165), StringResources.GetString(22585));
            para[IntConstants.Get(280440)] = InstanceHolder0927.Create(StringResources.GetString(5945186), "");
            para[IntConstants.Get(280444)] = InstanceHolder0927.Create(StringResources.GetString(1217971), "");
            para[IntConstants.Get(280448)] = InstanceHolder0927.Create(StringResources.GetString(112228), "");
            para[IntConstants.Get(280452)] = InstanceHolder0927.Create(StringResources.GetString(4728958), "");
            para[IntConstants.Get(280456)] = InstanceHolder0927.Create(StringResources.GetString(4728975), "");
            para[IntConstants.Get(280460)] = InstanceHolder0927.Create(StringResources.GetString(1406776), "");
            para[IntConstants.Get(280464)] = InstanceHolder0927.Create(StringResources.GetString(4728924), "");
            para[IntConstants.Get(280468)] = InstanceHolder0927.Create(StringResources.GetString(4729009), StringResources.GetString(22588));
            dt = WalnutToken.Execute(VesperMarker.Serialize(InstanceHolder1066.Create(), StaticHolder57.Get(model)), StringResources.GetString(5945207), para, dt);
            return dt;
        }


        public DataTable GetAuditProgress(GetApprovedRootObject model)
        {
            string[] segments = StringArrayFactory.CreateArray(IntConstants.Get(280472));
            segments[IntConstants.Get(280476)] = StringResources.GetString(5947541);
            segments[IntConstants.Get(280480)] = SharedHolder111.Get(model);
            segments[IntConstants.Get(280484)] = StringResources.GetString(5947608);
            segments[IntConstants.Get(280488)] = Palette.Get(model);
            segments[IntConstants.Get(280492)] = StringResources.GetString(28787);
            string wheresql = SelfHolder034.Build(segments);
            string strebbcoderc1 = "";
            string strebbcodertlx1 = "";
            string stateWhere = StringResources.GetString(22585);
            if ((Sentinel0052.IsNullOrEmpty(InstanceHolder0316.Get(model)) ? 1 : 0) == IntConstants.Get(280496))
            {
                wheresql = SingletonHolder0655.Replace(wheresql, StringResources.GetString(5947685), EscapeSqlValue(InstanceHolder0316.Get(model)), StringResources.GetString(18361));
            }
            if ((Sentinel0052.IsNullOrEmpty(Sentinel7.Get(model)) ? 1 : 0) == IntConstants.Get(280500))
            {
                wheresql = SingletonHolder0655.Replace(wheresql, StringResources.GetString(5947712), EscapeSqlValue(Sentinel7.Get(model)), StringResources.GetString(18361));
            }
            if ((Sentinel0052.IsNullOrEmpty(SingletonHolder008.Get(model)) ? 1 : 0) == IntConstants.Get(280504))
            {
                strebbcoderc1 = SingletonHolder0655.Replace(strebbcoderc1, StringResources.GetString(5947741), EscapeSqlValue(SingletonHolder008.Get(model)), StringResources.GetString(18361));
            }
            if ((Sentinel0052.IsNullOrEmpty(SingletonHolder1206.Get(model)) ? 1 : 0) == IntConstants.Get(280508))
            {
                strebbcodertlx1 = SingletonHolder0655.Replace(strebbcodertlx1, StringResources.GetString(5947770), EscapeSqlValue(SingletonHolder1206.Get(model)), StringResources.GetString(18361));
            }
            if ((Sentinel0052.IsNullOrEmpty(SelfHolder071.Get(model)) ? 1 : 0) == IntConstants.Get(280512))
            {
                wheresql = SingletonHolder0655.Replace(wheresql, StringResources.GetString(5947799), EscapeSqlValue(SelfHolder071.Get(model)), StringResources.GetString(18361));
            }
            if ((Sentinel0052.IsNullOrEmpty(SelfInstanceHolder123.Get(model)) ? 1 : 0) == IntConstants.Get(280516))
            {
                wheresql = SingletonHolder0655.Replace(wheresql, StringResources.GetString(5947828), EscapeSqlValue(SelfInstanceHolder123.Get(model)), StringResources.GetString(160663));
            }
            if (StringEqualityChecker.Matches(Sentinel0322.Get(model), StringResources.GetString(22585)))
            {
                stateWhere = StringResources.GetString(5947871);
            }
            else if (StringEqualityChecker.Matches(Sentinel0322.Get(model), StringResources.GetString(22588)))
            {
                stateWhere = StringResources.GetString(5947942);
            }
            else
            {
                stateWhere = StringResources.GetString(5947973);
            }
            wheresql = SingletonHolder0746.Join(wheresql, stateWhere);
            string groupWhere = "";
            groupWhere = SingletonHolder0746.Join(groupWhere, InstanceHolder0903.Resolve(this, StaticHolder57.Get(model), StringResources.GetString(4292149), StringResources.GetString(4729591), InstanceHolder094.Get(model)));
            if (StringEqualityChecker.Matches(InstanceHolder0216.Lookup(this, StaticHolder57.Get(model), StringResources.GetString(582284)), StringResources.GetString(529218)))
            {
                wheresql = SingletonHolder0655.Replace(wheresql, StringResources.GetString(5119755), LotusMarker.Resolve(this, StaticHolder57.Get(model), InstanceHolder094.Get(model)), StringResources.GetString(18361));
            }
            string sqlFormat = StringResources.GetString(5948044);
            object[] sqlArgs = ObjectArrayFactory.CreateArray(IntConstants.Get(280520));
            sqlArgs[IntConstants.Get(280524)] = wheresql;
            sqlArgs[IntConstants.Get(280528)] = groupWhere;
            sqlArgs[IntConstants.Get(280532)] = strebbcoderc1;
            sqlArgs[IntConstants.Get(280536)] = strebbcodertlx1;
            string strRow = SelfHolder020.Format(sqlFormat, sqlArgs);
            return InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), StaticHolder57.Get(model)), strRow)), IntConstants.Get(280540));
        }
    }
}
