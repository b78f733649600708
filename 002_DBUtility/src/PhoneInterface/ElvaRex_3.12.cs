using System;
using System.Data;
using Holders;

namespace DBUtility.PhoneInterface
{
   public  partial class ElvaRex_3 : BasePhoneInterface
    {
        public override DataTable GetBillDateorPerson(Model.JsonClass.GetBillDateorPersonRootObject UPback)
        {
            DataTable monthn = InstanceHolder034.Create();
            String Month = StringResources.GetString(1393674);
            if ((Sentinel0052.IsNullOrEmpty(SelfHolder098.Get(UPback)) ? 1 : 0) == IntConstants.Get(304136))
            {
                Month = SingletonHolder0655.Replace(Month, StringResources.GetString(4465028), EscapeSqlValue(SelfHolder098.Get(UPback)), StringResources.GetString(28787));
            }
            String Text;
            if ((Sentinel0052.IsNullOrEmpty(Obsidian.Get(UPback)) ? 1 : 0) == IntConstants.Get(304140))
            {
                String QuarterN = InstanceHolder0874.Invoke(Obsidian.Get(UPback), StaticHolder57.Get(UPback));
                Month = SingletonHolder0655.Replace(Month, StringResources.GetString(4465083), QuarterN, StringResources.GetString(28787));
            }
            if ((Sentinel0052.IsNullOrEmpty(InstanceHolder1027.Get(UPback)) ? 1 : 0) == IntConstants.Get(304144))
            {
                Month = SingletonHolder0655.Replace(Month, StringResources.GetString(4465138), EscapeSqlValue(InstanceHolder1027.Get(UPback)), StringResources.GetString(28787));
            }
            Month = StringEqualityChecker.Matches(Holder121.Get(UPback), StringResources.GetString(22588)) ? SingletonHolder0746.Join(Month, StringResources.GetString(4465173)) : SingletonHolder0746.Join(Month, StringResources.GetString(4465315));
            Text = SingletonHolder80.Invoke(StringResources.GetString(4465541), Month);
            return ProtectedSelfHolder134.Get(VesperMarker.Serialize(InstanceHolder1066.Create(), StaticHolder57.Get(UPback)), InstanceHolder0247.Format(Text), monthn);
        }
        public override DataTable IsNoApproved(Model.JsonClass.GetApprovedRootObject model)
        {
            DataTable nData = InstanceHolder034.Create();
            if (StringEqualityChecker.Matches(Holder011.Get(model), StringResources.GetString(22588)))
            {
                IDataParameter[] parameters = DataParameterArrayFactory.CreateArray(IntConstants.Get(304148));
                parameters[IntConstants.Get(304152)] = InstanceHolder0927.Invoke(StringResources.GetString(4588283), SingletonHolder0223.Get(model));
                parameters[IntConstants.Get(304156)] = InstanceHolder0927.Invoke(StringResources.GetString(4728880), SharedHolder111.Get(model));
                parameters[IntConstants.Get(304160)] = InstanceHolder0927.Invoke(StringResources.GetString(4492282), Palette.Get(model));
                parameters[IntConstants.Get(304164)] = InstanceHolder0927.Invoke(StringResources.GetString(1217971), InstanceHolder0316.Get(model));
                parameters[IntConstants.Get(304168)] = InstanceHolder0927.Invoke(StringResources.GetString(4728901), Sentinel7.Get(model));
                parameters[IntConstants.Get(304172)] = InstanceHolder0927.Invoke(StringResources.GetString(4728924), SelfInstanceHolder123.Get(model));
                parameters[IntConstants.Get(304176)] = InstanceHolder0927.Invoke(StringResources.GetString(4728941), Sentinel0322.Get(model));
                parameters[IntConstants.Get(304180)] = InstanceHolder0927.Invoke(StringResources.GetString(4492367), SingletonHolder0913.Get(model));
                parameters[IntConstants.Get(304184)] = InstanceHolder0927.Invoke(StringResources.GetString(4728958), SingletonHolder008.Get(model));
                parameters[IntConstants.Get(304188)] = InstanceHolder0927.Invoke(StringResources.GetString(4728975), SingletonHolder1206.Get(model));
                parameters[IntConstants.Get(304192)] = InstanceHolder0927.Invoke(StringResources.GetString(4728992), SelfHolder071.Get(model));
                parameters[IntConstants.Get(304196)] = InstanceHolder0927.Invoke(StringResources.GetString(4729009), StringResources.GetString(22585));
                return WalnutToken.Get(VesperMarker.Serialize(InstanceHolder1066.Create(), StaticHolder57.Get(model)), StringResources.GetString(4729034), parameters, nData);
            }
            else
            {
                return InternalHolder074.Invoke(this, model);
            }
        }
        public DataTable GetAuditProgress(Model.JsonClass.GetApprovedRootObject model)
        {
            string[] parameters = StringArrayFactory.Create(IntConstants.Get(304200));
            parameters[IntConstants.Get(304204)] = StringResources.GetString(4729095);
            parameters[IntConstants.Get(304208)] = EscapeSqlValue(SharedHolder111.Get(model));
            parameters[IntConstants.Get(304212)] = StringResources.GetString(4729178);
            parameters[IntConstants.Get(304216)] = EscapeSqlValue(Palette.Get(model));
            parameters[IntConstants.Get(304220)] = StringResources.GetString(28787);
            String Where = SelfHolder034.Build(parameters);
            String Month = StringResources.GetString(22585);
            if ((Sentinel0052.IsNullOrEmpty(InstanceHolder0316.Get(model)) ? 1 : 0) == IntConstants.Get(304224))
            {
                Where = SingletonHolder0655.Replace(Where, StringResources.GetString(4729271), EscapeSqlValue(InstanceHolder0316.Get(model)), StringResources.GetString(18361));
            }
            if ((Sentinel0052.IsNullOrEmpty(Sentinel7.Get(model)) ? 1 : 0) == IntConstants.Get(304228))
            {
                Where = SingletonHolder0655.Replace(Where, StringResources.GetString(4729302), EscapeSqlValue(Sentinel7.Get(model)), StringResources.GetString(18361));
            }
            if ((Sentinel0052.IsNullOrEmpty(SingletonHolder008.Get(model)) ? 1 : 0) == IntConstants.Get(304232))
            {
                Where = SingletonHolder0655.Replace(Where, StringResources.GetString(4729341), EscapeSqlValue(SingletonHolder008.Get(model)), StringResources.GetString(18361));
            }
            if ((Sentinel0052.IsNullOrEmpty(SingletonHolder1206.Get(model)) ? 1 : 0) == IntConstants.Get(304236))
            {
                Where = SingletonHolder0655.Replace(Where, StringResources.GetString(4729378), EscapeSqlValue(SingletonHolder1206.Get(model)), StringResources.GetString(18361));
            }
            if ((Sentinel0052.IsNullOrEmpty(SelfHolder071.Get(model)) ? 1 : 0) == IntConstants.Get(304240))
            {
                Where = SingletonHolder0655.Replace(Where, StringResources.GetString(4729415), EscapeSqlValue(SelfHolder071.Get(model)), StringResources.GetString(18361));
            }
            if ((Sentinel0052.IsNullOrEmpty(SelfInstanceHolder123.Get(model)) ? 1 : 0) == IntConstants.Get(304244))
            {
                Where = SingletonHolder0655.Replace(Where, StringResources.GetString(7126457), EscapeSqlValue(SelfInstanceHolder123.Get(model)), StringResources.GetString(18361));
            }
            if (StringEqualityChecker.Matches(Sentinel0322.Get(model), StringResources.GetString(22585)))
            {
                Month = StringResources.GetString(4729501);
            }
            else if (StringEqualityChecker.Matches(Sentinel0322.Get(model), StringResources.GetString(22588)))
            {
                Month = StringResources.GetString(4729546);
            }
            Where = SingletonHolder0746.Join(Where, Month);
            String DecapTable = "";
            DecapTable = SingletonHolder0746.Join(DecapTable, InstanceHolder0903.Resolve(this, StaticHolder57.Get(model), StringResources.GetString(4292149), StringResources.GetString(4729591), InstanceHolder094.Get(model)));
            if (StringEqualityChecker.Matches(InstanceHolder0216.Invoke(this, StaticHolder57.Get(model), StringResources.GetString(582284)), StringResources.GetString(529218)))
            {
                Where = SingletonHolder0655.Replace(Where, StringResources.GetString(4729614), LotusMarker.Invoke(this, StaticHolder57.Get(model), InstanceHolder094.Get(model)), StringResources.GetString(18361));
            }
            String SqlText = SlotHolder079.Hash(StringResources.GetString(7126494), DecapTable, Where);
            return InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), StaticHolder57.Get(model)), SqlText)), IntConstants.Get(304248));
        }
#if false // repeat of EscapeSqlValue in ElvaRex_3.29.cs
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}
