using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Model;
using System.IO;
using Holders;

namespace DBUtility.PhoneInterface
{
    public partial class ElvaRex_3 : BasePhoneInterface
    {
        public override DataTable GetBTypeBrandYSArApTotalDetail(Model.JsonClass.BTypeBrandYSArApTotalDetail uPback, ref string beforeTotal, ref int count, int pageSize, int pageIndex)
        {
            DataTable table = InstanceHolder034.Create();
            string billTypeFilter = SingletonHolder0835.Format(StringResources.GetString(5214382), MeadowToken.Read(uPback), StringResources.GetString(18361));
            if ((Sentinel0052.IsNullOrEmpty(SingletonHolder0073.Read(uPback)) ? 1 : 0) == IntConstants.Get(313024))
            {
                billTypeFilter = SingletonHolder0655.Replace(billTypeFilter, StringResources.GetString(5214581), EscapeSqlLiteral(SingletonHolder0073.Read(uPback)), StringResources.GetString(18361));
            }
            string dateFilter = SingletonHolder0312.Build(this, Sentinel0222.Read(uPback), StringResources.GetString(25367), StringResources.GetString(5197040), StringResources.GetString(5197051), StringResources.GetString(5197051));

            string[] parts = StringArrayFactory.CreateArray(IntConstants.Get(313028));
            parts[IntConstants.Get(313032)] = StringResources.GetString(5225313);
            parts[IntConstants.Get(313036)] = dateFilter;
            parts[IntConstants.Get(313040)] = StringResources.GetString(7457778);
            parts[IntConstants.Get(313044)] = dateFilter;
            parts[IntConstants.Get(313048)] = StringResources.GetString(7462924);

            string baseSql = SlotHolder079.Hash(SelfHolder034.Build(parts), SingletonHolder0616.Read(uPback), billTypeFilter);
            string beforeSql = SlotHolder079.Hash(StringResources.GetString(5234425), baseSql, SprocketToken.Read(uPback));
            string detailSql = Cornet.Build(StringResources.GetString(5235007), baseSql, SprocketToken.Read(uPback), SingletonHolder0616.Read(uPback));
            string pagedSql = SingletonHolder80.Combine(StringResources.GetString(7464048), detailSql);

            table = InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), Sentinel0222.Read(uPback)), beforeSql)), IntConstants.Get(313052));
            beforeTotal = InstanceHolder0247.Format(SelfInstanceHolder057.GetCellText(InstanceHolder20.Scale(SingletonHolder130.Count2(table), IntConstants.Get(313056)), IntConstants.Get(313060)));

            Dictionary<string, object> paging = SingletonHolder1217.Create();
            SharedHolder53.Write(paging, StringResources.GetString(28677), (object)(IntConstants.Get(313064) != 0));
            SharedHolder53.Write(paging, StringResources.GetString(28702), (object)pageIndex);
            SharedHolder53.Write(paging, StringResources.GetString(28723), (object)pageSize);

            return InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), Sentinel0222.Read(uPback)), InstanceHolder0247.Format(pagedSql))), IntConstants.Get(313068));
        }

        public override DataTable GetBTypeBrandArApSumTotal(Model.JsonClass.BTypeBrandYSArApSumTotal uPback, ref string sumBeforeTotal, ref string sumAddTotal, ref string sumReduceTotal, ref string sumTotal, ref int count, int pageSize, int pageIndex)
        {
            string accountFilter = InstanceHolder0903.Resolve(this, InstanceHolder96.Read(uPback), StringResources.GetString(4292325), StringResources.GetString(4902009), SharedHolder1402.Read(uPback));
            string accountFilterToEnd = InstanceHolder0903.Resolve(this, InstanceHolder96.Read(uPback), StringResources.GetString(4292325), StringResources.GetString(5275089), SharedHolder1402.Read(uPback));
            string makeFilter = string.Empty;
            if ((Sentinel0052.IsNullOrEmpty(RequestFlags.Read(uPback)) ? 1 : 0) == IntConstants.Get(313072))
            {
                makeFilter = SingletonHolder0655.Replace(makeFilter, StringResources.GetString(5274991), EscapeSqlLiteral(RequestFlags.Read(uPback)), StringResources.GetString(18361));
            }
            string immFilter = string.Empty;
            if (StringEqualityChecker.Matches(InstanceHolder0856.Read(uPback), StringResources.GetString(22588)))
            {
                immFilter = StringResources.GetString(5275036);
            }
            string dateFilter = SingletonHolder0312.Build(this, InstanceHolder96.Read(uPback), StringResources.GetString(25367), StringResources.GetString(5197040), StringResources.GetString(5197051), StringResources.GetString(5197051));
            string baseSql = Cornet.Build(SingletonHolder0835.Format(StringResources.GetString(7466300), dateFilter, StringResources.GetString(7467152)), Sentinel0652.Read(uPback), makeFilter, accountFilterToEnd);
            string groupedSql = SlotHolder079.Hash(StringResources.GetString(5302128), baseSql, SingletonHolder1296.Read(uPback));
            string detailSql = Cornet.Build(StringResources.GetString(5303060), baseSql, SingletonHolder1296.Read(uPback), Sentinel0652.Read(uPback));
            string unionSql = SlotHolder079.Hash(StringResources.GetString(7493212), groupedSql, detailSql);

            int pageLimit = IntConstants.Get(313076);
            if (Sentinel0052.IsNullOrEmpty(SingletonHolder0806.Read(uPback)))
            {
                SingletonHolder0442.Write(uPback, StringResources.GetString(151408));
            }
            if (StringEqualityChecker.Matches(SingletonHolder0806.Read(uPback), StringResources.GetString(151408)))
            {
                pageLimit = IntConstants.Get(313080);
            }
            else
            {
                pageLimit = InstanceHolder0575.Count2(SingletonHolder0806.Read(uPback)) + IntConstants.Get(313084);
            }

            string pageFormat = StringResources.GetString(7494398);
            object[] pageArgs = ObjectArrayFactory.CreateArray(IntConstants.Get(313088));
            pageArgs[IntConstants.Get(313092)] = unionSql;
            pageArgs[IntConstants.Get(313096)] = (object)pageLimit;
            pageArgs[IntConstants.Get(313100)] = SingletonHolder0806.Read(uPback);
            pageArgs[IntConstants.Get(313104)] = immFilter;
            pageArgs[IntConstants.Get(313108)] = accountFilter;
            string pageSql = SelfHolder020.Format(pageFormat, pageArgs);

            string sumFormat = StringResources.GetString(7496340);
            object[] sumArgs = ObjectArrayFactory.CreateArray(IntConstants.Get(313112));
            sumArgs[IntConstants.Get(313116)] = unionSql;
            sumArgs[IntConstants.Get(313120)] = (object)pageLimit;
            sumArgs[IntConstants.Get(313124)] = SingletonHolder0806.Read(uPback);
            sumArgs[IntConstants.Get(313128)] = immFilter;
            string sumSql = SelfHolder020.Format(sumFormat, sumArgs);

            DataTable sumTable = InstanceHolder034.Create();
            sumTable = InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), InstanceHolder96.Read(uPback)), sumSql)), IntConstants.Get(313132));
            sumBeforeTotal = InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(sumTable), IntConstants.Get(313136)), StringResources.GetString(5214284)));
            sumAddTotal = InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(sumTable), IntConstants.Get(313140)), StringResources.GetString(5214313)));
            sumReduceTotal = InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(sumTable), IntConstants.Get(313144)), StringResources.GetString(5214336)));
            sumTotal = InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(sumTable), IntConstants.Get(313148)), StringResources.GetString(5214365)));

            Dictionary<string, object> paging = SingletonHolder1217.Create();
            SharedHolder53.Write(paging, StringResources.GetString(28677), (object)(IntConstants.Get(313152) != 0));
            SharedHolder53.Write(paging, StringResources.GetString(28702), (object)pageIndex);
            SharedHolder53.Write(paging, StringResources.GetString(28723), (object)pageSize);

            return InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), InstanceHolder96.Read(uPback)), InstanceHolder0247.Format(pageSql))), IntConstants.Get(313156));
        }
    }
}
