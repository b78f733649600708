using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;

using Model;
using Model.JsonClass;
using Holders;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// MARK : ERPA8Top_98_3 派生自 BasePhoneInterface
    /// </summary>
    partial class ERPA8Top_98_3 : BasePhoneInterface
    {
        /// <summary>
        /// MARK : ERPA8Top_98_3 GetBTypeLendPTypeReport 方法
        /// </summary>
        public override Dictionary<string, object> GetBTypeLendPTypeReport(GetBTypeLendPTypeReportObject m)
        {
            string XQYS = string.Empty;
            string bc98WTH = string.Empty;
            string sFieldList = string.Empty;
            string aaa = string.Empty;
            string pheadstr = string.Empty;
            DataSet ds = SlotHolder098.Invoke();
            Dictionary<string, object> backDict = SingletonHolder1217.Create();
            sFieldList = SingletonHolder0746.Join(sFieldList, InstanceHolder0903.Resolve(this, StaticHolder57.Invoke(m), StringResources.GetString(4292255), StringResources.GetString(4292264), InstanceHolder094.Invoke(m)));
            sFieldList = SingletonHolder0746.Join(sFieldList, InstanceHolder0903.Resolve(this, StaticHolder57.Invoke(m), StringResources.GetString(4292325), StringResources.GetString(5002583), InstanceHolder094.Invoke(m)));
            sFieldList = SingletonHolder0746.Join(sFieldList, InstanceHolder0903.Resolve(this, StaticHolder57.Invoke(m), StringResources.GetString(4292367), StringResources.GetString(4550265), InstanceHolder094.Invoke(m)));
            if ((Sentinel0052.IsNullOrEmpty(InstanceHolder130.Invoke(m)) ? 1 : 0) == IntConstants.Get(262540))
            {
                XQYS = SingletonHolder0655.Replace(XQYS, StringResources.GetString(5002608), InstanceHolder130.Invoke(m), StringResources.GetString(222094));
            }
            if ((Sentinel0052.IsNullOrEmpty(InstanceHolder0753.Invoke(m)) ? 1 : 0) == IntConstants.Get(262544))
            {
                XQYS = SingletonHolder0655.Replace(XQYS, StringResources.GetString(5002651), InstanceHolder0753.Invoke(m), StringResources.GetString(222094));
            }
            if ((Sentinel0052.IsNullOrEmpty(Kauri.Invoke(m)) ? 1 : 0) == IntConstants.Get(262548))
            {
                XQYS = SingletonHolder0655.Replace(XQYS, StringResources.GetString(5002696), Kauri.Invoke(m), StringResources.GetString(222094));
            }
            if ((Sentinel0052.IsNullOrEmpty(InstanceHolder0025.Invoke(m)) ? 1 : 0) == IntConstants.Get(262552))
            {
                string[] DoArraycontrol = StringArrayFactory.Create(IntConstants.Get(262556));
                DoArraycontrol[IntConstants.Get(262560)] = aaa;
                DoArraycontrol[IntConstants.Get(262564)] = StringResources.GetString(5002739);
                DoArraycontrol[IntConstants.Get(262568)] = InstanceHolder0025.Invoke(m);
                DoArraycontrol[IntConstants.Get(262572)] = StringResources.GetString(160466);
                DoArraycontrol[IntConstants.Get(262576)] = ValueHolder.Invoke(m);
                DoArraycontrol[IntConstants.Get(262580)] = StringResources.GetString(18361);
                aaa = SelfHolder034.Build(DoArraycontrol);
                if ((Sentinel0052.IsNullOrEmpty(ValueHolder.Invoke(m)) ? 1 : 0) == IntConstants.Get(262584))
                {
                    bc98WTH = SingletonHolder0655.Replace(bc98WTH, StringResources.GetString(5002794), ValueHolder.Invoke(m), StringResources.GetString(5002928));
                }
                else
                {
                    bc98WTH = SingletonHolder0655.Replace(bc98WTH, StringResources.GetString(5002794), InstanceHolder0025.Invoke(m), StringResources.GetString(5002928));
                }
            }
            XQYS = SingletonHolder0746.Join(XQYS, SingletonHolder1043.Bind(this, StringResources.GetString(4550265), SelfInstanceHolder098.Invoke(m)));
            XQYS = SingletonHolder0746.Join(XQYS, SingletonHolder1043.Bind(this, StringResources.GetString(4292192), SentinelHolder12.Invoke(m)));
            if (StringEqualityChecker.Matches(Sentinel040.Invoke(m), StringResources.GetString(22585)))
            {
                pheadstr = StringResources.GetString(5002941);
            }
            string[] DoArray05050 = StringArrayFactory.Create(IntConstants.Get(262588));
            DoArray05050[IntConstants.Get(262592)] = StringResources.GetString(5002996);
            DoArray05050[IntConstants.Get(262596)] = sFieldList;
            DoArray05050[IntConstants.Get(262600)] = StringResources.GetString(5006676);
            DoArray05050[IntConstants.Get(262604)] = sFieldList;
            DoArray05050[IntConstants.Get(262608)] = StringResources.GetString(5008844);
            sFieldList = SelfHolder034.Build(DoArray05050);
            object[] Doobjarr = ObjectArrayFactory.Create(IntConstants.Get(262612));
            Doobjarr[IntConstants.Get(262616)] = XQYS;
            Doobjarr[IntConstants.Get(262620)] = pheadstr;
            Doobjarr[IntConstants.Get(262624)] = aaa;
            Doobjarr[IntConstants.Get(262628)] = bc98WTH;
            string DataString = SelfHolder020.Format(sFieldList, Doobjarr);
            ds = Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), StaticHolder57.Invoke(m)), InstanceHolder0247.Format(DataString));
            InstanceHolder0146.Invoke(backDict, StringResources.GetString(5011816), SelfInstanceHolder057.GetCellText(InstanceHolder20.Scale(SingletonHolder130.Count2(InstanceHolder1158.Convert(Sentinel90.Transform(ds), IntConstants.Get(262632))), IntConstants.Get(262636)), IntConstants.Get(262640)));
            InstanceHolder0146.Invoke(backDict, StringResources.GetString(5011837), SelfInstanceHolder057.GetCellText(InstanceHolder20.Scale(SingletonHolder130.Count2(InstanceHolder1158.Convert(Sentinel90.Transform(ds), IntConstants.Get(262644))), IntConstants.Get(262648)), IntConstants.Get(262652)));
            InstanceHolder0146.Invoke(backDict, StringResources.GetString(5011866), SelfInstanceHolder057.GetCellText(InstanceHolder20.Scale(SingletonHolder130.Count2(InstanceHolder1158.Convert(Sentinel90.Transform(ds), IntConstants.Get(262656))), IntConstants.Get(262660)), IntConstants.Get(262664)));
            InstanceHolder0146.Invoke(backDict, StringResources.GetString(4916767), InstanceHolder1158.Convert(Sentinel90.Transform(ds), IntConstants.Get(262668)));
            return backDict;
        }
        /// <summary>
        /// MARK : ERPA8Top_98_3 GetARAPTotal 方法
        /// </summary>
        public override object GetARAPTotal(string DBName, string BillNumberID, string BillType)
        {
            string sqlText = SingletonHolder80.Invoke(StringResources.GetString(5011899), BillNumberID == null ? null : BillNumberID.Replace("'", "''"));
            DataTable tableARAPTotal = InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), sqlText)), IntConstants.Get(262672));
            PrintARAP value = PrintRecordHolder.PrintRecord;
            if (QuiverToken.CountRows(SingletonHolder130.Count2(tableARAPTotal)) > IntConstants.Get(262676)) {
                PrintARAP printARAPTotal = Sentinel0342.Invoke();
                SingletonHolder0955.Invoke(printARAPTotal, BillNumberID);
                ArapModelFiller.Invoke(printARAPTotal, DBName);
                Dulcimer.Invoke(printARAPTotal, StringResources.GetString(22585));
                InstanceHolder0617.Invoke(printARAPTotal, BillType);
                SingletonHolder0705.Invoke(printARAPTotal, InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(tableARAPTotal), IntConstants.Get(262680)), StringResources.GetString(5013789))));
                ArapAmountFiller.Invoke(printARAPTotal, InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(tableARAPTotal), IntConstants.Get(262684)), StringResources.GetString(5013806))));
                InstanceHolder085.Invoke(printARAPTotal, InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(tableARAPTotal), IntConstants.Get(262688)), StringResources.GetString(5013829))));
                SingletonHolder40.Invoke(printARAPTotal, InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(tableARAPTotal), IntConstants.Get(262692)), StringResources.GetString(5013846))));
                InstanceHolder0704.Invoke(printARAPTotal, InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(tableARAPTotal), IntConstants.Get(262696)), StringResources.GetString(4596872))));
                Sentinel1382.Invoke(printARAPTotal, InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(tableARAPTotal), IntConstants.Get(262700)), StringResources.GetString(4596887))));
                SingletonHolder1242.Invoke(printARAPTotal, InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(tableARAPTotal), IntConstants.Get(262704)), StringResources.GetString(5013877))));
                Sentinel1414.Invoke(printARAPTotal, InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(tableARAPTotal), IntConstants.Get(262708)), StringResources.GetString(5002496))));
                value = printARAPTotal;
                return SelfHolder126.Invoke(this, value);
            } else {
                return (object)(IntConstants.Get(262712) != 0);
            }
        }
    }
}
