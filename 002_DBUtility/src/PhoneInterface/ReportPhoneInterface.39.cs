using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using RALMEVEL.HashObject;
using Model.JsonClass;
using System.Data.SQLite;
using Model;
using Holders;

namespace DBUtility.PhoneInterface
{
    internal partial class ReportPhoneInterface : BasePhoneInterface
    {
        public override DataTable GetDispatchBillStatusList(GetDispatchBillStatusListModel model)
        {
            string sql = string.Empty;
            string orderBy = StringResources.GetString(6337013);
            string sort = StringResources.GetString(5056149);

            if (Sentinel120.IsMissing(Holder025.Get(model), StringResources.GetString(24413)))
            {
                orderBy = StringResources.GetString(6337026);
                sort = StringResources.GetString(5056244);
            }
            else
            {
                sql = SingletonHolder0746.Join(sql, StringResources.GetString(6361443));
            }

            sql = SingletonHolder0746.Join(sql, SingletonHolder80.Compose(StringResources.GetString(5056255), Holder025.Get(model)));

            if (StringEqualityChecker.Matches(SelfInstanceHolder126.Get(model), StringResources.GetString(22585)))
            {
                SentinelHolder127.Set(model, StringResources.GetString(5056308));
            }
            else
            {
                SentinelHolder127.Set(model, StringResources.GetString(114722));
            }

            object parameters = InstanceHolder0707.CreateParameters(
                ProtectedSelfHolder108.Get(model),
                Courier.Get(model),
                InstanceHolder0993.Get(model),
                SingletonHolder0745.Get(model),
                Sentinel1233.Get(model),
                SelfHolder094.Get(model),
                StaticHolder32.Get(model),
                SingletonHolder0835.Format(StringResources.GetString(139251), SingletonHolder1156.Get(model), StringResources.GetString(139251)));

            bool appendFilter = Sentinel0052.IsNullOrEmpty(ProtectedSelfHolder108.Get(model))
                ? IntConstants.Get(289592) != 0
                : (Sentinel0052.IsNullOrEmpty(Courier.Get(model)) ? 1 : 0) == IntConstants.Get(289588);
            if (appendFilter)
            {
                sql = SingletonHolder0746.Join(sql, StringResources.GetString(6361488));
            }
            if ((Sentinel0052.IsNullOrEmpty(InstanceHolder0993.Get(model)) ? 1 : 0) == IntConstants.Get(289596))
            {
                sql = SingletonHolder0746.Join(sql, StringResources.GetString(6361692));
            }
            if ((Sentinel0052.IsNullOrEmpty(SingletonHolder0745.Get(model)) ? 1 : 0) == IntConstants.Get(289600))
            {
                sql = SingletonHolder0746.Join(sql, StringResources.GetString(5056598));
            }
            if ((Sentinel0052.IsNullOrEmpty(Sentinel1233.Get(model)) ? 1 : 0) == IntConstants.Get(289604))
            {
                sql = SingletonHolder0746.Join(sql, StringResources.GetString(5056653));
            }
            if ((Sentinel0052.IsNullOrEmpty(SelfHolder094.Get(model)) ? 1 : 0) == IntConstants.Get(289608))
            {
                sql = SingletonHolder0746.Join(sql, StringResources.GetString(6361747));
            }
            if ((Sentinel0052.IsNullOrEmpty(StaticHolder32.Get(model)) ? 1 : 0) == IntConstants.Get(289612))
            {
                sql = SingletonHolder0746.Join(sql, StringResources.GetString(5056763));
            }
            if ((Sentinel0052.IsNullOrEmpty(SingletonHolder1156.Get(model)) ? 1 : 0) == IntConstants.Get(289616))
            {
                sql = SingletonHolder0746.Join(sql, StringResources.GetString(5056822));
            }

            string fields = string.Empty;
            string source = "";
            string[] specialUnits = StringArrayFactory.CreateArray(IntConstants.Get(289620));
            specialUnits[IntConstants.Get(289624)] = StringResources.GetString(581256);
            specialUnits[IntConstants.Get(289628)] = StringResources.GetString(581378);
            specialUnits[IntConstants.Get(289632)] = StringResources.GetString(581560);
            if (specialUnits.Contains(InternalSelfHolder005.Apply(this, StaticHolder57.Get(model))))
            {
                fields = StringResources.GetString(6361806);
                fields = SingletonHolder0746.Join(fields, StringResources.GetString(5057125));
                source = StringResources.GetString(5057325);
            }
            else
            {
                fields = StringResources.GetString(6362034);
                fields = SingletonHolder0746.Join(fields, StringResources.GetString(6362270));
                fields = SingletonHolder0746.Join(fields, StringResources.GetString(5058299));
                fields = SingletonHolder0746.Join(fields, StringResources.GetString(6361806));
                fields = SingletonHolder0746.Join(fields, StringResources.GetString(5057125));
                source = StringResources.GetString(5059609);
            }

            string unitFilter = string.Empty;
            unitFilter = InstanceHolder0903.Resolve(this, StaticHolder57.Get(model), StringResources.GetString(4292149), StringResources.GetString(4292158), InstanceHolder094.Get(model));

            string[] parts = StringArrayFactory.CreateArray(IntConstants.Get(289636));
            parts[IntConstants.Get(289640)] = StringResources.GetString(6362446);
            parts[IntConstants.Get(289644)] = sort;
            parts[IntConstants.Get(289648)] = StringResources.GetString(6363694);
            parts[IntConstants.Get(289652)] = unitFilter;
            parts[IntConstants.Get(289656)] = StringResources.GetString(6364094);
            parts[IntConstants.Get(289660)] = fields;
            parts[IntConstants.Get(289664)] = StringResources.GetString(6365034);
            parts[IntConstants.Get(289668)] = SelfInstanceHolder126.Get(model);
            parts[IntConstants.Get(289672)] = StringResources.GetString(4828098);
            string query = Cornet.Build(SelfHolder034.Build(parts), source, orderBy, sql);

            DataTable dt = InstanceHolder034.Create();
            DbContext context = InstanceHolder076.Open(StaticHolder72.Current(), StaticHolder57.Get(model));
            int? timeout = default(int?);
            try
            {
                NullableIntResetter.Reset(ref timeout);
                dt = SentinelHolder39.Execute(context, query, parameters, null, timeout, (CommandType)IntConstants.Get(289676));
            }
            finally
            {
                if (context != null)
                {
                    InstanceHolder0972.Release(context);
                }
            }

            return dt;
        }

        public override bool SubmitGraspBillPrintSuccess(SubmitGraspBillPrintSuccess model)
        {
            string Desc = InstanceHolder0874.Compute(MufflerToken.Get(model), StaticHolder57.Get(model));
            string sql = SlotHolder079.Hash(StringResources.GetString(6368171), SingletonHolder0196.Get(model), Desc);
            int result = SingletonHolder1033.Execute(VesperMarker.Serialize(InstanceHolder1066.Create(), StaticHolder57.Get(model)), sql);
            return IntConstants.Get(289724) != 0;
        }

        public override HashObject GetSignDetailBySignID(GetSignDetailBySignID model)
        {
            HashObject resultHash = InternalHolder071.Create();
            string sbis_dzjl = "";
            if ((Sentinel0052.IsNullOrEmpty(InstanceHolder0513.Get(model)) ? 1 : 0) == IntConstants.Get(289728))
            {
                sbis_dzjl = SingletonHolder0655.Replace(sbis_dzjl, StringResources.GetString(5071103), InstanceHolder0513.Get(model), StringResources.GetString(18361));
            }
            if ((Sentinel0052.IsNullOrEmpty(SingletonHolder1065.Get(model)) ? 1 : 0) == IntConstants.Get(289732))
            {
                sbis_dzjl = SingletonHolder0655.Replace(sbis_dzjl, StringResources.GetString(5071140), SingletonHolder1065.Get(model), StringResources.GetString(18361));
            }

            string sql = SingletonHolder80.Compose(StringResources.GetString(6369623), sbis_dzjl);
            DataTable printDataDt = InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), StaticHolder57.Get(model)), sql)), IntConstants.Get(289736));
            if (QuiverToken.Get(SingletonHolder130.Count2(printDataDt)) > IntConstants.Get(289740))
            {
                HashObjectSetter.Set(resultHash, StringResources.GetString(5073181), InstanceHolder0827.ToJson(Catkin.Create(), printDataDt, InstanceHolder20.Scale(SingletonHolder130.Count2(printDataDt), IntConstants.Get(289744))));
            }
            else
            {
                HashObjectSetter.Set(resultHash, StringResources.GetString(5073181), InstanceHolder0827.ToJson(Catkin.Create(), printDataDt, Sentinel0223.Get(printDataDt)));
            }

            sql = SingletonHolder80.Compose(StringResources.GetString(6371597), sbis_dzjl);
            printDataDt = InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), StaticHolder57.Get(model)), sql)), IntConstants.Get(289748));
            if (QuiverToken.Get(SingletonHolder130.Count2(printDataDt)) > IntConstants.Get(289752))
            {
                HashObjectSetter.Set(resultHash, StringResources.GetString(5076016), InstanceHolder0827.ToJson(Catkin.Create(), printDataDt, InstanceHolder20.Scale(SingletonHolder130.Count2(printDataDt), IntConstants.Get(289756))));
            }
            else
            {
                HashObjectSetter.Set(resultHash, StringResources.GetString(5076016), InstanceHolder0827.ToJson(Catkin.Create(), printDataDt, Sentinel0223.Get(printDataDt)));
            }

            sql = SingletonHolder80.Compose(StringResources.GetString(5076043), sbis_dzjl);
            printDataDt = InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), StaticHolder57.Get(model)), sql)), IntConstants.Get(289760));
            HashObjectSetter.Set(resultHash, StringResources.GetString(5077139), Sentinel1323.ToJson(Catkin.Create(), printDataDt));

            return SingletonHolder0045.Wrap(SingletonHolder038.Create(), StringResources.GetString(22588), "", "", resultHash);
        }
    }
}
