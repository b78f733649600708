using DBUtility;
using Holders;
using System;
using System.Collections.Generic;
using System.Data;

namespace DBUtility.PhoneInterface
{
    public partial class ElvaRex_3 : BasePhoneInterface
    {
        /// <summary>
        /// 根据往来单位和购进还是销售返回打印模板上的配置项(识别报表模板)
        /// </summary>
        public override Dictionary<string, object> GetBTypeLendPTypeReport(Model.JsonClass.GetBTypeLendPTypeReportObject m)
        {
            string html = string.Empty, value = string.Empty, str = string.Empty;
            DataSet dsTemplateItems = SlotHolder098.CreateDataSet();
            Dictionary<string, object> returnDic = SingletonHolder1217.Create();
            str = SingletonHolder0746.Join(
                str,
                InstanceHolder0903.Resolve(this, StaticHolder57.Read(m), StringResources.GetString(4292255), StringResources.GetString(4292264), InstanceHolder094.Read(m))
                );
            str = SingletonHolder0746.Join(
                str,
                InstanceHolder0903.Resolve(this, StaticHolder57.Read(m), StringResources.GetString(4292325), StringResources.GetString(5002583), InstanceHolder094.Read(m))
                );

            if ((Sentinel0052.IsNullOrEmpty(InstanceHolder130.Read(m)) ? 1 : 0) == IntConstants.Get(310692))
            {
                html = SingletonHolder0655.Replace(html, StringResources.GetString(5002608), InstanceHolder130.Read(m), StringResources.GetString(222094));
            }
            if ((Sentinel0052.IsNullOrEmpty(InstanceHolder0753.Read(m)) ? 1 : 0) == IntConstants.Get(310696))
            {
                html = SingletonHolder0655.Replace(html, StringResources.GetString(5002651), InstanceHolder0753.Read(m), StringResources.GetString(222094));
            }
            if ((Sentinel0052.IsNullOrEmpty(Kauri.Read(m)) ? 1 : 0) == IntConstants.Get(310700))
            {
                html = SingletonHolder0655.Replace(html, StringResources.GetString(5002696), Kauri.Read(m), StringResources.GetString(222094));
            }

            html = SingletonHolder0746.Join(html, SingletonHolder1043.Bind(this, StringResources.GetString(4292192), SentinelHolder12.Read(m)));
            if ((Sentinel0052.IsNullOrEmpty(InstanceHolder0025.Read(m)) ? 1 : 0) == IntConstants.Get(310704))
            {
                string[] parts = StringArrayFactory.CreateArray(IntConstants.Get(310708));
                parts[IntConstants.Get(310712)] = html;
                parts[IntConstants.Get(310716)] = StringResources.GetString(5002739);
                parts[IntConstants.Get(310720)] = InstanceHolder0025.Read(m);
                parts[IntConstants.Get(310724)] = StringResources.GetString(160466);
                parts[IntConstants.Get(310728)] = ModelFieldReader.Read(m);
                parts[IntConstants.Get(310732)] = StringResources.GetString(18361);
                html = SelfHolder034.Build(parts);
            }
            if (StringEqualityChecker.Matches(Sentinel040.Read(m), StringResources.GetString(22585)))
            {
                value = StringResources.GetString(5002941);
            }
            string sql = SlotHolder079.Hash(
                SingletonHolder0835.Format(StringResources.GetString(7393948), str, StringResources.GetString(7397352)),
                html,
                value
                );
            dsTemplateItems = Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), StaticHolder57.Read(m)), InstanceHolder0247.Format(sql));

            InstanceHolder0146.Put(returnDic, StringResources.GetString(5011816), SelfInstanceHolder057.GetCellText(InstanceHolder20.Scale(SingletonHolder130.Count2(InstanceHolder1158.Convert(Sentinel90.Transform(dsTemplateItems), IntConstants.Get(310736))), IntConstants.Get(310740)), IntConstants.Get(310744)));
            InstanceHolder0146.Put(returnDic, StringResources.GetString(5011837), SelfInstanceHolder057.GetCellText(InstanceHolder20.Scale(SingletonHolder130.Count2(InstanceHolder1158.Convert(Sentinel90.Transform(dsTemplateItems), IntConstants.Get(310748))), IntConstants.Get(310752)), IntConstants.Get(310756)));
            InstanceHolder0146.Put(returnDic, StringResources.GetString(5011866), SelfInstanceHolder057.GetCellText(InstanceHolder20.Scale(SingletonHolder130.Count2(InstanceHolder1158.Convert(Sentinel90.Transform(dsTemplateItems), IntConstants.Get(310760))), IntConstants.Get(310764)), IntConstants.Get(310768)));
            InstanceHolder0146.Put(returnDic, StringResources.GetString(4916767), InstanceHolder1158.Convert(Sentinel90.Transform(dsTemplateItems), IntConstants.Get(310772)));
            return returnDic;
        }

        public override object GetARAPTotal(string DBName, string BillNumberID, string BillType)
        {
            string tableName = SingletonHolder80.Concat(StringResources.GetString(5011899), BillNumberID);
            DataTable dt = InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), tableName)), IntConstants.Get(310776));

            Model.PrintARAP info = PrintRecordHolder.PrintRecord;
            if (QuiverToken.CountRows(SingletonHolder130.Count2(dt)) > IntConstants.Get(310780))
            {
                Model.PrintARAP printInfo = Sentinel0342.Create();
                SingletonHolder0955.Apply(printInfo, BillNumberID);
                ArapModelFiller.Apply(printInfo, DBName);
                Dulcimer.Apply(printInfo, StringResources.GetString(22585));
                InstanceHolder0617.Apply(printInfo, BillType);

                SingletonHolder0705.Apply(printInfo, InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(dt), IntConstants.Get(310784)), StringResources.GetString(5013789))));

                ArapAmountFiller.Apply(printInfo, InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(dt), IntConstants.Get(310788)), StringResources.GetString(5013806))));
                InstanceHolder085.Apply(printInfo, InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(dt), IntConstants.Get(310792)), StringResources.GetString(5013829))));
                SingletonHolder40.Apply(printInfo, InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(dt), IntConstants.Get(310796)), StringResources.GetString(5013846))));
                InstanceHolder0704.Apply(printInfo, InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(dt), IntConstants.Get(310800)), StringResources.GetString(4596872))));

                Sentinel1382.Apply(printInfo, InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(dt), IntConstants.Get(310804)), StringResources.GetString(4596887))));
                SingletonHolder1242.Apply(printInfo, InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(dt), IntConstants.Get(310808)), StringResources.GetString(5013877))));

                Sentinel1414.Apply(printInfo, InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(dt), IntConstants.Get(310812)), StringResources.GetString(5002496))));

                info = printInfo;
                return SelfHolder126.Build(this, info);
            }
            return IntConstants.Get(310816) != 0;
        }
    }
}
