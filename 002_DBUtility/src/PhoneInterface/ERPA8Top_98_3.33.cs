using Model;
using Model.JsonClass;
using System;
using System.Data;
using System.Text;

using Newtonsoft.Json;
using Holders;


namespace DBUtility.PhoneInterface
{
    internal partial class ERPA8Top_98_3 : BasePhoneInterface
    {
        public override ReportFrmPushData GetReportFormPush(string DbName, string LoginID, string Date)
        {
            DateTime dtNew;
            try
            {
                dtNew = WispMarker.Parse(Date);
            }
            catch (Exception)
            {
                dtNew = Clock.Now();
                Date = InstanceHolder0206.FormatDate(ref dtNew, StringResources.GetString(115449));
            }
            ReportFrmPushData rpfpd = InstanceHolder0415.Create();

            string isalsfr = SelfHolder020.Format(StringResources.GetString(4797707), ObjectArrayFactory.CreateArray(IntConstants.Get(259396)));
            DataTable dt = GetReportTable(DbName, isalsfr, IntConstants.Get(259400));
            InstanceHolder0632.Assign(rpfpd, GetCellText(dt, IntConstants.Get(259404), StringResources.GetString(4800737)));
            Sentinel1032.Assign(rpfpd, GetCellText(dt, IntConstants.Get(259408), StringResources.GetString(4800752)));
            RudderToken.Assign(rpfpd, GetCellText(dt, IntConstants.Get(259412), StringResources.GetString(4800752)));
            Holder016.Assign(rpfpd, GetCellText(dt, IntConstants.Get(259416), StringResources.GetString(4800765)));
            ExposedHolder062.Assign(rpfpd, GetCellText(dt, IntConstants.Get(259420), StringResources.GetString(4800778)));

            string clctDPCollectSql = SingletonHolder80.Format(StringResources.GetString(4800791), Date);
            DataTable dtCrosCont = GetReportTable(DbName, clctDPCollectSql, IntConstants.Get(259424));
            InstanceHolder0843.Assign(rpfpd, GetCellText(dtCrosCont, IntConstants.Get(259428), StringResources.GetString(4800737)));
            Sentinel0872.Assign(rpfpd, GetCellText(dtCrosCont, IntConstants.Get(259432), StringResources.GetString(4800752)));
            InstanceHolder07.Assign(rpfpd, GetCellText(dtCrosCont, IntConstants.Get(259436), StringResources.GetString(4802653)));

            string numberOne = StringResources.GetString(22585);
            string numberTwo = StringResources.GetString(22585);
            GetStockReportRootObject stockReport = Sentinel0473.Create();
            Sentinel0762.Assign(stockReport, DbName);
            ExposedHolder076.Assign(stockReport, StringResources.GetString(151408));
            FenderToken.Assign(stockReport, LoginID);

            string str = "";
            string str2 = "";
            DataTable dtRevenueReport = InstanceHolder1395.GetRevenueReport(this, stockReport, ref str, ref str2);
            if (QuiverToken.ToInt(SingletonHolder130.Count2(dtRevenueReport)) > IntConstants.Get(259444))
            {
                numberOne = InstanceHolder0247.Format(Sentinel0323.Compute(dtRevenueReport, StringResources.GetString(4802666), ""));
                numberTwo = InstanceHolder0247.Format(Sentinel0323.Compute(dtRevenueReport, StringResources.GetString(4802683), ""));
            }
            Sentinel1074.Assign(rpfpd, Sentinel0052.IsNullOrEmpty(numberOne) ? StringResources.GetString(22585) : numberOne);
            SingletonHolder1015.Assign(rpfpd, Sentinel0052.IsNullOrEmpty(numberTwo) ? StringResources.GetString(22585) : numberTwo);

            string clctDPCollectSql10 = SingletonHolder80.Format(StringResources.GetString(4802704), Date);
            DataTable dtStockProof = GetReportTable(DbName, clctDPCollectSql10, IntConstants.Get(259448));
            InstanceHolder48.Assign(rpfpd, GetCellText(dtStockProof, IntConstants.Get(259452), StringResources.GetString(4808650)));
            SelfHolder019.Assign(rpfpd, GetCellText(dtStockProof, IntConstants.Get(259456), StringResources.GetString(4808673)));

            string otherValue = StringResources.GetString(22585);
            string otherValue2 = StringResources.GetString(22585);
            ProtectedSelfHolder070.Assign(rpfpd, Sentinel0052.IsNullOrEmpty(otherValue) ? StringResources.GetString(22585) : otherValue);
            SelfInstanceHolder023.Assign(rpfpd, Sentinel0052.IsNullOrEmpty(otherValue2) ? StringResources.GetString(22585) : otherValue2);
            return rpfpd;
        }

        public override DataSet GetPTypeOnlineColligateData(GetPTypeImageRootListObject model)
        {
            string countSql = "";
            string totalCount = "";
            string drpReasonsSql = "";
            string otherSql = string.Empty;

            otherSql = SingletonHolder0746.Join(otherSql, InternalSelfHolder128.BuildColligateQuery(this, StringResources.GetString(4470025), StringResources.GetString(4836708), ModelSerializer3.Get(model)));

            if (Sentinel0052.IsNullOrEmpty(otherSql))
            {
                otherSql = SingletonHolder0746.Join(otherSql, InternalSelfHolder128.BuildColligateQuery(this, StringResources.GetString(4470025), StringResources.GetString(4836729), Sentinel031.Get(model)));
            }
            else
            {
                otherSql = SingletonHolder0746.Join(otherSql, SingletonHolder1043.Bind(this, StringResources.GetString(4836729), Sentinel031.Get(model)));
            }
            drpReasonsSql = SingletonHolder0746.Join(drpReasonsSql, InstanceHolder0903.Resolve(this, StaticHolder57.Get(model), StringResources.GetString(4292183), StringResources.GetString(4836748), InstanceHolder094.Get(model)));

            if (SingletonHolder0595.AreEqual(SingletonHolder0992.Get(model), ""))
            {
                countSql = SingletonHolder80.Format(StringResources.GetString(4836769), SingletonHolder0992.Get(model));
                totalCount = Holder048.Apply(InstanceHolder0247.Format(Sentinel1452.Execute(VesperMarker.Serialize(InstanceHolder1066.Create(), StaticHolder57.Get(model)), countSql)));
                totalCount = StringEqualityChecker.Matches(totalCount, "") ? StringResources.GetString(4714428) : totalCount;
                countSql = SlotHolder079.Hash(StringResources.GetString(4836903), totalCount, InstanceHolder1375.Read(ProtectedSelfHolder093.Get(model), StringResources.GetString(18350), StringResources.GetString(4838005)));
            }
            else
            {
                countSql = "";
            }
            countSql = SingletonHolder0746.Join(countSql, SlotHolder079.Hash(StringResources.GetString(4838016), SingletonHolder0746.Join(drpReasonsSql, otherSql), InstanceHolder1375.Read(ProtectedSelfHolder093.Get(model), StringResources.GetString(18350), StringResources.GetString(64599))));
            return Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), StaticHolder57.Get(model)), countSql);
        }

        private static DataTable GetReportTable(string dbName, string sql, int tableIndex)
        {
            return InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), dbName), sql)), tableIndex);
        }

        private static string GetCellText(DataTable table, int rowIndex, string columnName)
        {
            return InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(table), rowIndex), columnName));
        }
    }
}
