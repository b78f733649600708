using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using Holders;

namespace DBUtility.WEBEditionName
{
    internal partial class WebEditionQueryProvider : BaseWEBEditionName
    {
        public override DataTable GetBelratorPtypeTable(Model.Web_Query.BelratorSelector model, ref int count, string DBName)
        {
            #region 拼接条件
            string strWhere = "";
            SqlParameter[] parameters = SqlParameterArrayFactory.CreateArray(IntConstants.Get(83032));
            string sString = StringResources.GetString(151408);
            if (!Sentinel0052.IsNullOrEmpty(SelectorSerializer.Get(model)))
            {
                sString = SelectorSerializer.Get(model);
            }
            parameters[IntConstants.Get(83036)] = InstanceHolder0927.CreateParameter(StringResources.GetString(151395), sString);
            parameters[IntConstants.Get(83040)] = InstanceHolder0927.CreateParameter(StringResources.GetString(151419), !Sentinel0052.IsNullOrEmpty(LocketToken.Get(model)) ? SingletonHolder0835.Format(StringResources.GetString(139251), Holder048.TrimText(LocketToken.Get(model)), StringResources.GetString(139251)) : "");
            parameters[IntConstants.Get(83044)] = InstanceHolder0927.CreateParameter(StringResources.GetString(151438), !Sentinel0052.IsNullOrEmpty(LocketToken.Get(model)) ? SingletonHolder0835.Format(StringResources.GetString(139251), Holder048.TrimText(LocketToken.Get(model)), StringResources.GetString(139251)) : "");

            #endregion
            strWhere = SingletonHolder0746.Join(strWhere, StringResources.GetString(154293));

            if ((Sentinel0052.IsNullOrEmpty(LocketToken.Get(model)) ? 1 : 0) == IntConstants.Get(83048))
            {
                strWhere = StringResources.GetString(154332);
            }
            count = QuiverToken.CountRows(SingletonHolder130.Count2(InstanceHolder1158.Convert(Sentinel90.Transform(InstanceHolder072.Query(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), SingletonHolder0746.Join(StringResources.GetString(154486), strWhere), parameters)), IntConstants.Get(83052))));

            DbHelperSQL DbHelperSQL = VesperMarker.Serialize(InstanceHolder1066.Create(), DBName);
            string[] strField = StringArrayFactory.CreateArray(IntConstants.Get(83056));
            strField[IntConstants.Get(83060)] = StringResources.GetString(151751);
            string[] strField2 = strField;
            int index2 = IntConstants.Get(83064);
            int num = InstanceHolder61.Get(model);
            strField2[index2] = PineMarker.BoxValue(ref num);
            strField[IntConstants.Get(83068)] = StringResources.GetString(154581);
            strField[IntConstants.Get(83072)] = strWhere;
            strField[IntConstants.Get(83076)] = StringResources.GetString(1517730);
            string[] strField3 = strField;
            int index3 = IntConstants.Get(83080);
            num = SentinelHolder117.Get(model);
            strField3[index3] = PineMarker.BoxValue(ref num);
            strField[IntConstants.Get(83084)] = StringResources.GetString(1517803);
            strField[IntConstants.Get(83088)] = strWhere;
            strField[IntConstants.Get(83092)] = StringResources.GetString(1517892);
            return InstanceHolder1158.Convert(Sentinel90.Transform(InstanceHolder072.Query(DbHelperSQL, SelfHolder034.Build(strField), parameters)), IntConstants.Get(83096));
        }

        public override DataTable GetDepartmentSelect(string DBName)
        {
            string strSql = StringResources.GetString(157327);
            DataTable Dt_Department = InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), strSql)), IntConstants.Get(83496));
            return Dt_Department;
        }

        public override DataTable GetImagesZipFromBtype(string where, string DBName)
        {
            string WhereFlag = StringResources.GetString(157487);
            WhereFlag = SingletonHolder80.Concat(WhereFlag, where);
            DataTable Dt_Image = InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), WhereFlag)), IntConstants.Get(83500));
            return Dt_Image;
        }

        public override DataTable GetBelratorWorkBenchUnfinishedBody(Model.Web_Query.WorkBenchUnfinishedBody wufb, ref int count, int page, int pageSize, string DBName)
        {
            string strWhere = "";
            if ((Sentinel0052.IsNullOrEmpty(InstanceHolder0953.Get(wufb)) ? 1 : 0) == IntConstants.Get(83504))
            {
                strWhere = SingletonHolder0655.Replace(strWhere, StringResources.GetString(158931), EscapeSqlLiteral(InstanceHolder0953.Get(wufb)), StringResources.GetString(18361));
            }
            if ((Sentinel0052.IsNullOrEmpty(SingletonHolder1123.Get(wufb)) ? 1 : 0) == IntConstants.Get(83508))
            {
                strWhere = SingletonHolder0655.Replace(strWhere, StringResources.GetString(158968), EscapeSqlLiteral(SingletonHolder1123.Get(wufb)), StringResources.GetString(18361));
            }
            if ((Sentinel0052.IsNullOrEmpty(InstanceHolder1269.Get(wufb)) ? 1 : 0) == IntConstants.Get(83512))
            {
                strWhere = SingletonHolder0655.Replace(strWhere, StringResources.GetString(159007), EscapeSqlLiteral(InstanceHolder1269.Get(wufb)), StringResources.GetString(18361));
            }
            if ((Sentinel0052.IsNullOrEmpty(Yew.Get(wufb)) ? 1 : 0) == IntConstants.Get(83516))
            {
                strWhere = SingletonHolder0655.Replace(strWhere, StringResources.GetString(159044), EscapeSqlLiteral(Yew.Get(wufb)), StringResources.GetString(18361));
            }

            count = QuiverToken.CountRows(SingletonHolder130.Count2(InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), SingletonHolder0746.Join(StringResources.GetString(159085), strWhere))), IntConstants.Get(83520))));
            DbHelperSQL DbHelperSQL = VesperMarker.Serialize(InstanceHolder1066.Create(), DBName);
            string[] strField = StringArrayFactory.CreateArray(IntConstants.Get(83524));
            strField[IntConstants.Get(83528)] = StringResources.GetString(151751);
            strField[IntConstants.Get(83532)] = PineMarker.BoxValue(ref pageSize);
            strField[IntConstants.Get(83536)] = StringResources.GetString(159229);
            strField[IntConstants.Get(83540)] = PineMarker.BoxValue(ref page);
            strField[IntConstants.Get(83544)] = StringResources.GetString(159881);
            strField[IntConstants.Get(83548)] = strWhere;
            strField[IntConstants.Get(83552)] = StringResources.GetString(160323);
            strField[IntConstants.Get(83556)] = strWhere;
            strField[IntConstants.Get(83560)] = StringResources.GetString(160368);
            return InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(DbHelperSQL, SelfHolder034.Build(strField))), IntConstants.Get(83564));
        }

        public override DataTable GetBelratorWorkBenchUnfinishedIndex(Model.Web_Query.WorkBenchUnfinishedIndex wufi, ref int count, int page, int pageSize, string DBName)
        {
            string strWhere = "";
            if ((Sentinel0052.IsNullOrEmpty(ExposedHolder015.Get(wufi)) ? IntConstants.Get(83572) :
                ((Sentinel0052.IsNullOrEmpty(InstanceHolder1306.Get(wufi)) ? 1 : 0) == IntConstants.Get(83568) ? 1 : 0)) != 0)
            {
                string[] temp = StringArrayFactory.CreateArray(IntConstants.Get(83576));
                temp[IntConstants.Get(83580)] = strWhere;
                temp[IntConstants.Get(83584)] = StringResources.GetString(160409);
                temp[IntConstants.Get(83588)] = EscapeSqlLiteral(ExposedHolder015.Get(wufi));
                temp[IntConstants.Get(83592)] = StringResources.GetString(160466);
                temp[IntConstants.Get(83596)] = EscapeSqlLiteral(InstanceHolder1306.Get(wufi));
                temp[IntConstants.Get(83600)] = StringResources.GetString(18361);
                strWhere = SelfHolder034.Build(temp);
            }
            if ((Sentinel0052.IsNullOrEmpty(StaticHolder55.Get(wufi)) ? 1 : 0) == IntConstants.Get(83604))
            {
                strWhere = SingletonHolder0655.Replace(strWhere, StringResources.GetString(160481), EscapeSqlLiteral(StaticHolder55.Get(wufi)), StringResources.GetString(23163));
            }
            if ((Sentinel0052.IsNullOrEmpty(ExposedHolder058.Get(wufi)) ? 1 : 0) == IntConstants.Get(83608))
            {
                strWhere = SingletonHolder0655.Replace(strWhere, StringResources.GetString(160526), EscapeSqlLiteral(ExposedHolder058.Get(wufi)), StringResources.GetString(23163));
            }
            if ((Sentinel0052.IsNullOrEmpty(SlotHolder132.Get(wufi)) ? 1 : 0) == IntConstants.Get(83612))
            {
                strWhere = SingletonHolder0655.Replace(strWhere, StringResources.GetString(160569), EscapeSqlLiteral(SlotHolder132.Get(wufi)), StringResources.GetString(23163));
            }
            if ((Sentinel0052.IsNullOrEmpty(Sentinel1394.Get(wufi)) ? 1 : 0) == IntConstants.Get(83616))
            {
                strWhere = SingletonHolder0655.Replace(strWhere, StringResources.GetString(160612), EscapeSqlLiteral(Sentinel1394.Get(wufi)), StringResources.GetString(160663));
            }
            count = QuiverToken.CountRows(SingletonHolder130.Count2(InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), SingletonHolder0746.Join(StringResources.GetString(160668), strWhere))), IntConstants.Get(83620))));
            DbHelperSQL DbHelperSQL = VesperMarker.Serialize(InstanceHolder1066.Create(), DBName);
            string[] strField = StringArrayFactory.CreateArray(IntConstants.Get(83624));
            strField[IntConstants.Get(83628)] = StringResources.GetString(151751);
            strField[IntConstants.Get(83632)] = PineMarker.BoxValue(ref pageSize);
            strField[IntConstants.Get(83636)] = StringResources.GetString(160814);
            strField[IntConstants.Get(83640)] = PineMarker.BoxValue(ref page);
            strField[IntConstants.Get(83644)] = StringResources.GetString(161640);
            strField[IntConstants.Get(83648)] = strWhere;
            strField[IntConstants.Get(83652)] = StringResources.GetString(162172);
            strField[IntConstants.Get(83656)] = strWhere;
            strField[IntConstants.Get(83660)] = StringResources.GetString(162217);
            return InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(DbHelperSQL, SelfHolder034.Build(strField))), IntConstants.Get(83664));
        }
    }
}
