using System;
using System.Collections.Generic;
using System.Data;

using Holders;

namespace DBUtility.PhoneInterface {
    public partial class ElvaRex_3:BasePhoneInterface {
        
        public override DataTable GetOrderReportOfBType(Model.JsonClass.GetOrderReportOfBTypeObject back, ref int pageSize, ref int pageIndex, ref string SumOrderQty, ref string SumReachQty, ref string SumUnQty, ref string SumOrderTotal, ref string SumReachTotal, ref string SumUnTotal) {
            
            string sysType = StringResources.GetString(4884753);
            if(Sentinel0052.IsNullOrEmpty(BTypeOrderAccessor.Get(back)) ? IntConstants.Get(309284) != 0 : (Sentinel0052.IsNullOrEmpty(Sentinel0803.Get(back)) ? 1 : 0) == IntConstants.Get(309280)) {
                string[] as0 = StringArrayFactory.Create(IntConstants.Get(309288));
                as0[IntConstants.Get(309292)] = sysType;
                as0[IntConstants.Get(309296)] = StringResources.GetString(4884802);
                as0[IntConstants.Get(309300)] = EscapeSql(BTypeOrderAccessor.Get(back));
                as0[IntConstants.Get(309304)] = StringResources.GetString(160466);
                as0[IntConstants.Get(309308)] = EscapeSql(Sentinel0803.Get(back));
                as0[IntConstants.Get(309312)] = StringResources.GetString(28787);
                sysType = SelfHolder034.Build(as0);
            }
            if(StringEqualityChecker.Matches(SharedHolder070.Get(back),StringResources.GetString(22585))) {
                sysType = SingletonHolder0746.Join(sysType,StringResources.GetString(4884859));
            }
            sysType = SingletonHolder0746.Join(sysType,SingletonHolder1043.Bind(this,StringResources.GetString(4884962),SelfInstanceHolder144.Get(back)));
            string sumReachQtyName = StringResources.GetString(35630);
            string sumOrderQtyName = StringResources.GetString(35630);
            string sumReachTotalName = StringResources.GetString(35630);
            string sumOrderTotalName = StringResources.GetString(35630);
            sumReachQtyName = InstanceHolder0903.Resolve(this,StaticHolder57.Get(back),StringResources.GetString(4292325),StringResources.GetString(4884985),InstanceHolder094.Get(back));
            sumOrderQtyName = InstanceHolder0903.Resolve(this,StaticHolder57.Get(back),StringResources.GetString(4292183),StringResources.GetString(4885016),InstanceHolder094.Get(back));
            sumReachTotalName = InstanceHolder0903.Resolve(this,StaticHolder57.Get(back),StringResources.GetString(4292149),StringResources.GetString(4651889),InstanceHolder094.Get(back));
            sumOrderTotalName = InstanceHolder0903.Resolve(this,StaticHolder57.Get(back),StringResources.GetString(4292255),StringResources.GetString(4885039),InstanceHolder094.Get(back));
            string sumColumns = SingletonHolder0655.Replace(sumReachQtyName,sumOrderQtyName,sumReachTotalName,sumOrderTotalName);
            string sortText = StringResources.GetString(7320688);
            if(StringEqualityChecker.Matches(SingletonHolder017.Get(back),StringResources.GetString(31161))) {
                if(StringEqualityChecker.Matches(Sentinel1272.Get(back),StringResources.GetString(22585))) {
                    sortText = StringResources.GetString(4885132);
                }
                if(StringEqualityChecker.Matches(Sentinel1272.Get(back),StringResources.GetString(22588))) {
                    sortText = StringResources.GetString(4885183);
                }
            }
            if(StringEqualityChecker.Matches(SingletonHolder017.Get(back),StringResources.GetString(4738987))) {
                if(StringEqualityChecker.Matches(Sentinel1272.Get(back),StringResources.GetString(22585))) {
                    sortText = StringResources.GetString(4885232);
                }
                if(StringEqualityChecker.Matches(Sentinel1272.Get(back),StringResources.GetString(22588))) {
                    sortText = StringResources.GetString(4885287);
                }
            }
            string template = StringResources.GetString(4885340);
            object[] as1 = ObjectArrayFactory.Create(IntConstants.Get(309316));
            as1[IntConstants.Get(309320)] = EscapeSql(Sentinel92.Get(back));
            as1[IntConstants.Get(309324)] = EscapeSql(InstanceHolder1387.Get(back));
            as1[IntConstants.Get(309328)] = EscapeSql(InstanceHolder0736.Get(back));
            as1[IntConstants.Get(309332)] = sumColumns;
            as1[IntConstants.Get(309336)] = sysType;
            string filter = SelfHolder020.Format(template,as1);
            string sumQuery = SelfHolder020.Format(StringResources.GetString(4886654),ObjectArrayFactory.Create(IntConstants.Get(309340)));
            string listQuery = SelfHolder020.Format(StringResources.GetString(4888388),ObjectArrayFactory.Create(IntConstants.Get(309344)));
            sumQuery = SingletonHolder0835.Format(sumQuery,filter,StringResources.GetString(4890142));
            SumOrderQty = StringResources.GetString(22585);
            SumReachQty = StringResources.GetString(22585);
            SumUnQty = StringResources.GetString(22585);
            SumOrderTotal = StringResources.GetString(22585);
            SumReachTotal = StringResources.GetString(22585);
            SumUnTotal = StringResources.GetString(22585);
            DataTable dt = ProtectedSelfHolder134.FillTable(VesperMarker.Serialize(InstanceHolder1066.Create(),StaticHolder57.Get(back)),InstanceHolder0247.Format(sumQuery),InstanceHolder034.Create());
            if(QuiverToken.CountRows(SingletonHolder130.Count2(dt)) > IntConstants.Get(309348)) {
                SumOrderQty = InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(dt),IntConstants.Get(309352)),StringResources.GetString(4890157)));
                SumReachQty = InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(dt),IntConstants.Get(309356)),StringResources.GetString(4890180)));
                SumUnQty = InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(dt),IntConstants.Get(309360)),StringResources.GetString(4890203)));
                SumOrderTotal = InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(dt),IntConstants.Get(309364)),StringResources.GetString(4890220)));
                SumReachTotal = InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(dt),IntConstants.Get(309368)),StringResources.GetString(4890247)));
                SumUnTotal = InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(dt),IntConstants.Get(309372)),StringResources.GetString(4890274)));
            }
            listQuery = SingletonHolder0655.Replace(listQuery,filter,StringResources.GetString(4890295),sortText);
            Dictionary<string, object> search = SingletonHolder1217.Create();
            SharedHolder53.Write(search,StringResources.GetString(28677),IntConstants.Get(309376) != 0);
            SharedHolder53.Write(search,StringResources.GetString(28702),pageIndex);
            SharedHolder53.Write(search,StringResources.GetString(28723),pageSize);
            return Brook.Query(VesperMarker.Serialize(InstanceHolder1066.Create(),StaticHolder57.Get(back)),InstanceHolder0247.Format(listQuery),InstanceHolder034.Create(),search);
        }
    }
}
