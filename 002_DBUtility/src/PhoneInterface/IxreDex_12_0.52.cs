#region

using System;
using System.Collections.Generic;
using System.Data;
using Holders;
using Model;
using Model.GetAPARStrModel;

#endregion

namespace DBUtility.PhoneInterface
{
    // ReSharper disable once InconsistentNaming
    /// <summary>
    ///     针对12.0系统顶级版本的数据读取。
    /// </summary>
    public partial class IxreDex_12_0 : BasePhoneInterface
    {
        public override DataTable KHTGetAPARCheckReport(KHTGetAPARCheckReport Model, ref string ResCode,
            ref string ResMessage, ref string BeforeApArTotal, ref string SumApArTotal)
        {
            string sqlStr = "";
            bool hasCondition = Sentinel0052.IsNullOrEmpty(Inventory.Read(Model))
                ? IntConstants.Get(332448) != 0
                : (Sentinel0052.IsNullOrEmpty(InstanceHolder0786.Read(Model)) ? 1 : 0) == IntConstants.Get(332444);
            if (hasCondition)
            {
                string[] strTemp = StringArrayFactory.CreateArray(IntConstants.Get(332452));
                strTemp[IntConstants.Get(332456)] = sqlStr;
                strTemp[IntConstants.Get(332460)] = StringResources.GetString(8847958);
                strTemp[IntConstants.Get(332464)] = EscapeSqlLiteral(Inventory.Read(Model));
                strTemp[IntConstants.Get(332468)] = StringResources.GetString(6535959);
                strTemp[IntConstants.Get(332472)] = EscapeSqlLiteral(InstanceHolder0786.Read(Model));
                strTemp[IntConstants.Get(332476)] = StringResources.GetString(28787);
                sqlStr = SelfHolder034.Build(strTemp);
            }
            if ((Sentinel0052.IsNullOrEmpty(SingletonHolder13.Read(Model)) ? 1 : 0) == IntConstants.Get(332480))
            {
                sqlStr = SingletonHolder0655.Replace(sqlStr, StringResources.GetString(8848047),
                    EscapeSqlLiteral(SingletonHolder13.Read(Model)), StringResources.GetString(28787));
            }
            if ((Sentinel0052.IsNullOrEmpty(SingletonHolder1447.Read(Model)) ? 1 : 0) == IntConstants.Get(332484))
            {
                sqlStr = SingletonHolder0655.Replace(sqlStr, StringResources.GetString(5374484),
                    EscapeSqlLiteral(SingletonHolder1447.Read(Model)), StringResources.GetString(28787));
            }
            if (StringEqualityChecker.Matches(InstanceHolder0082.Read(Model), StringResources.GetString(22588)))
            {
                sqlStr = SingletonHolder0746.Join(sqlStr, StringResources.GetString(6536103));
            }
            else if (StringEqualityChecker.Matches(InstanceHolder0082.Read(Model), StringResources.GetString(114708)))
            {
                sqlStr = SingletonHolder0746.Join(sqlStr, StringResources.GetString(8848088));
            }
            else if (StringEqualityChecker.Matches(InstanceHolder0082.Read(Model), StringResources.GetString(114722)))
            {
                sqlStr = SingletonHolder0746.Join(sqlStr, StringResources.GetString(8848358));
            }
            string str = SingletonHolder80.Concat(StringResources.GetString(8848572), sqlStr);
            DataTable dt = InstanceHolder1158.Convert(
                Sentinel90.Transform(Supplier.Select2(
                    VesperMarker.Serialize(InstanceHolder1066.Create(), InstanceHolder0665.Read(Model)),
                    InstanceHolder0247.Format(str))), IntConstants.Get(332488));
            DataTable dtPaySummary = DataAccessor.Query(this, InstanceHolder0665.Read(Model),
                SingletonHolder13.Read(Model), Inventory.Read(Model));
            if (QuiverToken.CountRows(SingletonHolder130.Count2(dtPaySummary)) > IntConstants.Get(332492))
            {
                BeforeApArTotal = InstanceHolder0247.Format(SelfInstanceHolder057.GetCellText(
                    InstanceHolder20.Scale(SingletonHolder130.Count2(dtPaySummary), IntConstants.Get(332496)),
                    IntConstants.Get(332500)));
            }
            else
            {
                BeforeApArTotal = StringResources.GetString(22585);
            }
            string hospitalCode = InstanceHolder0665.Read(Model);
            string filter = SingletonHolder13.Read(Model);
            if (!Sentinel0052.IsNullOrEmpty(InstanceHolder0786.Read(Model)))
            {
                DateTime endDate = SingletonHolder0624.Parse(InstanceHolder0786.Read(Model));
                endDate = EmptyHolder104.AddDays(ref endDate, IntConstants.GetDouble(332504));
                dtPaySummary = DataAccessor.Query(this, hospitalCode, filter, InstanceHolder12.ToText(ref endDate));
                if (QuiverToken.CountRows(SingletonHolder130.Count2(dtPaySummary)) > IntConstants.Get(332512))
                {
                    SumApArTotal = InstanceHolder0247.Format(SelfInstanceHolder057.GetCellText(
                        InstanceHolder20.Scale(SingletonHolder130.Count2(dtPaySummary), IntConstants.Get(332516)),
                        IntConstants.Get(332520)));
                }
                else
                {
                    SumApArTotal = StringResources.GetString(22585);
                }
            }
            return dt;
        }

        public override Dictionary<string, object> KHTGetAPARCheckBillHeadOfPTypeBill(
            KHTGetAPARCheckBillHeadOfPTypeBill Model, ref string ResCode, ref string ResMessage)
        {
            Dictionary<string, object> dicAPARCheck = SingletonHolder1217.Create();

            string sqlStr = SlotHolder079.Hash(StringResources.GetString(8852660), SingletonHolder1383.Read(Model),
                SingletonHolder1346.Read(Model));
            DataTable dtCheck = InstanceHolder1158.Convert(
                Sentinel90.Transform(Supplier.Select2(
                    VesperMarker.Serialize(InstanceHolder1066.Create(), InstanceHolder0665.Read(Model)),
                    sqlStr)), IntConstants.Get(332524));

            sqlStr = SlotHolder079.Hash(StringResources.GetString(8855826), SingletonHolder1383.Read(Model),
                InstanceHolder0874.Combine(SingletonHolder1346.Read(Model), InstanceHolder0665.Read(Model)));
            DataTable dtDetail = InstanceHolder1158.Convert(
                Sentinel90.Transform(Supplier.Select2(
                    VesperMarker.Serialize(InstanceHolder1066.Create(), InstanceHolder0665.Read(Model)),
                    sqlStr)), IntConstants.Get(332528));

            int[] columnIds =
            {
                5381777, 1314375, 119713, 1522254, 119743, 5381800, 5381821,
                5381844, 5381871, 5381892, 5381911, 5381938, 4440836, 359048
            };
            for (int index = 0; index < columnIds.Length; index++)
            {
                string column = StringResources.GetString(columnIds[index]);
                InstanceHolder0146.Add(dicAPARCheck, column,
                    InstanceHolder0247.Format(Sentinel0053.Round(
                        InstanceHolder20.Scale(SingletonHolder130.Count2(dtCheck), IntConstants.Get(332532 + index * 4)),
                        column)));
            }
            InstanceHolder0146.Add(dicAPARCheck, StringResources.GetString(5381969), dtDetail);
            return dicAPARCheck;
        }
    }
}
