namespace DBUtility.PhoneInterface
{
    using Model.JsonClass;
    using System;
    using System.Data;
    using System.Text;

    public partial class ElvaRex_3 : BasePhoneInterface
    {
        public override DataTable GetBillFileList(string DbName, string IsBusiness, string LoginID, string BillID, string BillType, string BillTypeID)
        {
            DataTable dataTable = Holders.InstanceHolder034.Create();
            string str = string.Empty;
            if (Holders.Sentinel0052.IsNullOrEmpty(BillID) ? Holders.IntConstants.Get(307468) != 0 : (Holders.Sentinel0052.IsNullOrEmpty(BillTypeID) ? 1 : 0) == Holders.IntConstants.Get(307464))
            {
                string[] textArray1 = Holders.StringArrayFactory.Create(Holders.IntConstants.Get(307472));
                textArray1[Holders.IntConstants.Get(307476)] = Holders.StringResources.GetString(4650165);
                textArray1[Holders.IntConstants.Get(307480)] = EscapeSqlValue(BillID);
                textArray1[Holders.IntConstants.Get(307484)] = Holders.StringResources.GetString(780501);
                textArray1[Holders.IntConstants.Get(307488)] = EscapeSqlValue(BillTypeID);
                textArray1[Holders.IntConstants.Get(307492)] = Holders.StringResources.GetString(18361);
                str = Holders.SelfHolder034.Build(textArray1);
            }
            else
            {
                return dataTable;
            }
            string sqlString = Holders.SingletonHolder80.Execute(Holders.StringResources.GetString(7227789), str);
            dataTable = Holders.InstanceHolder1158.Convert(Holders.Sentinel90.Transform(Holders.Supplier.Select2(Holders.VesperMarker.Serialize(Holders.InstanceHolder1066.Create(), DbName), sqlString)), Holders.IntConstants.Get(307496));
            return dataTable;
        }

        public override DataTable GetGraspBillFile(string DbName, string IsBusiness, string LoginID, string BillID, string BillType, string BillTypeID, string FileID)
        {
            DataTable dataTable = Holders.InstanceHolder034.Create();
            string str = string.Empty;
            if (Holders.Sentinel0052.IsNullOrEmpty(BillID) ? Holders.IntConstants.Get(307504) != 0 : (Holders.Sentinel0052.IsNullOrEmpty(BillTypeID) ? 1 : 0) == Holders.IntConstants.Get(307500))
            {
                string[] textArray1 = Holders.StringArrayFactory.Create(Holders.IntConstants.Get(307508));
                textArray1[Holders.IntConstants.Get(307512)] = Holders.StringResources.GetString(4650165);
                textArray1[Holders.IntConstants.Get(307516)] = EscapeSqlValue(BillID);
                textArray1[Holders.IntConstants.Get(307520)] = Holders.StringResources.GetString(780501);
                textArray1[Holders.IntConstants.Get(307524)] = EscapeSqlValue(BillTypeID);
                textArray1[Holders.IntConstants.Get(307528)] = Holders.StringResources.GetString(18361);
                str = Holders.SelfHolder034.Build(textArray1);
            }
            else
            {
                return dataTable;
            }
            if ((Holders.Sentinel0052.IsNullOrEmpty(FileID) ? 1 : 0) == Holders.IntConstants.Get(307532))
            {
                str = Holders.SingletonHolder0655.Replace(str, Holders.StringResources.GetString(4651368), EscapeSqlValue(FileID), Holders.StringResources.GetString(18361));
            }
            else
            {
                return dataTable;
            }
            string sqlString = Holders.SingletonHolder80.Execute(Holders.StringResources.GetString(4651389), str);
            dataTable = Holders.InstanceHolder1158.Convert(Holders.Sentinel90.Transform(Holders.Supplier.Select2(Holders.VesperMarker.Serialize(Holders.InstanceHolder1066.Create(), DbName), sqlString)), Holders.IntConstants.Get(307536));
            return dataTable;
        }

        public override DataTable GetCollectionTotalSumReport(GetCollectionTotalSumReportObj back)
        {
            string str = "";
            string str2 = "";
            string str3 = "";
            string str4 = "";
            if (Holders.Sentinel0052.IsNullOrEmpty(Holders.InstanceHolder1174.GetValue(back)) ? Holders.IntConstants.Get(307544) != 0 : (Holders.Sentinel0052.IsNullOrEmpty(Holders.InstanceHolder0093.GetValue(back)) ? 1 : 0) == Holders.IntConstants.Get(307540))
            {
                string[] textArray1 = Holders.StringArrayFactory.Create(Holders.IntConstants.Get(307548));
                textArray1[Holders.IntConstants.Get(307552)] = str2;
                textArray1[Holders.IntConstants.Get(307556)] = Holders.StringResources.GetString(4651621);
                textArray1[Holders.IntConstants.Get(307560)] = EscapeSqlValue(Holders.InstanceHolder1174.GetValue(back));
                textArray1[Holders.IntConstants.Get(307564)] = Holders.StringResources.GetString(4651712);
                textArray1[Holders.IntConstants.Get(307568)] = EscapeSqlValue(Holders.InstanceHolder0093.GetValue(back));
                textArray1[Holders.IntConstants.Get(307572)] = Holders.StringResources.GetString(28787);
                str2 = Holders.SelfHolder034.Build(textArray1);
            }
            if (Holders.StringEqualityChecker.Matches(Holders.InstanceHolder0693.GetValue(back), Holders.StringResources.GetString(22585)))
            {
                str = Holders.StringResources.GetString(4651828);
            }
            str3 = Holders.SingletonHolder0746.Join(str3, Holders.InstanceHolder0903.Resolve(this, Holders.StaticHolder57.GetValue(back), Holders.StringResources.GetString(4292149), Holders.StringResources.GetString(4651889), Holders.InstanceHolder094.GetValue(back)));
            str4 = Holders.SingletonHolder0746.Join(str4, Holders.InstanceHolder0903.Resolve(this, Holders.StaticHolder57.GetValue(back), Holders.StringResources.GetString(4440967), Holders.StringResources.GetString(4651912), Holders.InstanceHolder094.GetValue(back)));
            string format = Holders.StringResources.GetString(7228951);
            object[] objArray1 = Holders.ObjectArrayFactory.Create(Holders.IntConstants.Get(307576));
            objArray1[Holders.IntConstants.Get(307580)] = EscapeSqlValue(Holders.Sentinel1463.GetValue(back));
            objArray1[Holders.IntConstants.Get(307584)] = str2;
            objArray1[Holders.IntConstants.Get(307588)] = str;
            objArray1[Holders.IntConstants.Get(307592)] = str3;
            objArray1[Holders.IntConstants.Get(307596)] = str4;
            string doc = Holders.SelfHolder020.Format(format, objArray1);
            return Holders.InstanceHolder1158.Convert(Holders.Sentinel90.Transform(Holders.Supplier.Select2(Holders.VesperMarker.Serialize(Holders.InstanceHolder1066.Create(), Holders.StaticHolder57.GetValue(back)), Holders.InstanceHolder0247.Format(doc))), Holders.IntConstants.Get(307600));
        }

        public override DataSet GetCollectionTotalDetailReport(GetCollectionTotalSumReportObj back)
        {
            string str = string.Empty;
            string integratedQuery = "";
            string TotalQuery = string.Empty;
            string DrillSql = string.Empty;
            string left = "";
            string whereStr = "";
            if (Holders.Sentinel0052.IsNullOrEmpty(Holders.InstanceHolder1174.GetValue(back)) ? Holders.IntConstants.Get(307608) != 0 : (Holders.Sentinel0052.IsNullOrEmpty(Holders.InstanceHolder0093.GetValue(back)) ? 1 : 0) == Holders.IntConstants.Get(307604))
            {
                string[] textArray1 = Holders.StringArrayFactory.Create(Holders.IntConstants.Get(307612));
                textArray1[Holders.IntConstants.Get(307616)] = integratedQuery;
                textArray1[Holders.IntConstants.Get(307620)] = Holders.StringResources.GetString(4665221);
                textArray1[Holders.IntConstants.Get(307624)] = EscapeSqlValue(Holders.InstanceHolder1174.GetValue(back));
                textArray1[Holders.IntConstants.Get(307628)] = Holders.StringResources.GetString(4665310);
                textArray1[Holders.IntConstants.Get(307632)] = EscapeSqlValue(Holders.InstanceHolder0093.GetValue(back));
                textArray1[Holders.IntConstants.Get(307636)] = Holders.StringResources.GetString(28787);
                integratedQuery = Holders.SelfHolder034.Build(textArray1);
            }
            if ((Holders.Sentinel0052.IsNullOrEmpty(Holders.Sentinel1463.GetValue(back)) ? 1 : 0) == Holders.IntConstants.Get(307640))
            {
                integratedQuery = Holders.SingletonHolder0655.Replace(integratedQuery, Holders.StringResources.GetString(4665422), EscapeSqlValue(Holders.Sentinel1463.GetValue(back)), Holders.StringResources.GetString(396578));
                TotalQuery = Holders.SingletonHolder0655.Replace(TotalQuery, Holders.StringResources.GetString(4665469), EscapeSqlValue(Holders.Sentinel1463.GetValue(back)), Holders.StringResources.GetString(160663));
            }
            if (Holders.StringEqualityChecker.Matches(Holders.InstanceHolder0693.GetValue(back), Holders.StringResources.GetString(22585)))
            {
                DrillSql = Holders.SelfHolder020.Format(Holders.StringResources.GetString(4665510), Holders.ObjectArrayFactory.Create(Holders.IntConstants.Get(307644)));
            }
            whereStr = Holders.SingletonHolder0746.Join(whereStr, Holders.InstanceHolder0903.Resolve(this, Holders.StaticHolder57.GetValue(back), Holders.StringResources.GetString(4292149), Holders.StringResources.GetString(4665850), Holders.InstanceHolder094.GetValue(back)));
            left = Holders.SingletonHolder0746.Join(left, Holders.InstanceHolder0903.Resolve(this, Holders.StaticHolder57.GetValue(back), Holders.StringResources.GetString(4440967), Holders.StringResources.GetString(4651912), Holders.InstanceHolder094.GetValue(back)));
            string[] textArray2 = Holders.StringArrayFactory.Create(Holders.IntConstants.Get(307648));
            textArray2[Holders.IntConstants.Get(307652)] = Holders.StringResources.GetString(4665888);
            textArray2[Holders.IntConstants.Get(307656)] = left;
            textArray2[Holders.IntConstants.Get(307660)] = Holders.StringResources.GetString(7242227);
            textArray2[Holders.IntConstants.Get(307664)] = whereStr;
            textArray2[Holders.IntConstants.Get(307668)] = Holders.StringResources.GetString(7244671);
            textArray2[Holders.IntConstants.Get(307672)] = whereStr;
            textArray2[Holders.IntConstants.Get(307676)] = Holders.StringResources.GetString(4669934);
            str = Holders.Cornet.Build(Holders.SelfHolder034.Build(textArray2), integratedQuery, TotalQuery, DrillSql);
            return Holders.Supplier.Select2(Holders.VesperMarker.Serialize(Holders.InstanceHolder1066.Create(), Holders.StaticHolder57.GetValue(back)), Holders.InstanceHolder0247.Format(str));
        }
    }
}
