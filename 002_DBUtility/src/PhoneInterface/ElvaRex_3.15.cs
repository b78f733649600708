using System;
using System.Collections.Generic;
using System.Web;
using Model.JsonClass;
using System.Data.SQLite;
using System.Data;
using Holders;

namespace DBUtility.PhoneInterface
{
    public partial class ElvaRex_3 : BasePhoneInterface
    {
        public override DataTable GetBTypeAPTotalLinerReport(GetBTypeAPTotalLinearReportRootObject model)
        {
            string query = StringResources.GetString(35630);
            string condition = string.Empty;
            if (StringEqualityChecker.Matches(Sentinel0422.Get(model), StringResources.GetString(4560865)))
            {
                SingletonHolder05.Set(model, StringResources.GetString(4560880));
                Sentinel096.Set(model, StringResources.GetString(35630));
            }
            else
            {
                SingletonHolder05.Set(model, SingletonHolder0746.Join(StringResources.GetString(4560903), Sentinel0422.Get(model)));
                if (StringEqualityChecker.Matches(InstanceHolder0454.Get(model), StringResources.GetString(22585)))
                {
                    Sentinel096.Set(model, StringResources.GetString(4560912));
                }
                else
                {
                    Sentinel096.Set(model, StringResources.GetString(4560923));
                }
            }
            if ((Sentinel0052.IsNullOrEmpty(Sentinel140.Get(model)) ? 1 : 0) == IntConstants.Get(304684))
            {
                condition = SingletonHolder0655.Replace(condition, StringResources.GetString(4565471), EscapeSqlText(Sentinel140.Get(model)), StringResources.GetString(396578));
            }
            if ((Sentinel0052.IsNullOrEmpty(InstanceHolder1038.Get(model)) ? 1 : 0) == IntConstants.Get(304688))
            {
                string[] dtBuilder = StringArrayFactory.CreateArray(IntConstants.Get(304692));
                dtBuilder[IntConstants.Get(304696)] = condition;
                dtBuilder[IntConstants.Get(304700)] = StringResources.GetString(4561015);
                dtBuilder[IntConstants.Get(304704)] = EscapeSqlText(InstanceHolder1038.Get(model));
                dtBuilder[IntConstants.Get(304708)] = StringResources.GetString(4561064);
                dtBuilder[IntConstants.Get(304712)] = EscapeSqlText(InstanceHolder1038.Get(model));
                dtBuilder[IntConstants.Get(304716)] = StringResources.GetString(4561113);
                dtBuilder[IntConstants.Get(304720)] = EscapeSqlText(InstanceHolder1038.Get(model));
                dtBuilder[IntConstants.Get(304724)] = StringResources.GetString(4565512);
                condition = SelfHolder034.Build(dtBuilder);
            }
            if (StringEqualityChecker.Matches(SelfInstanceHolder102.Get(model), StringResources.GetString(22588)))
            {
                condition = SingletonHolder0746.Join(condition, StringResources.GetString(4561234));
            }
            else if (StringEqualityChecker.Matches(SelfInstanceHolder102.Get(model), StringResources.GetString(114708)))
            {
                condition = SingletonHolder0746.Join(condition, StringResources.GetString(4561273));
            }
            else if (StringEqualityChecker.Matches(SelfInstanceHolder102.Get(model), StringResources.GetString(114722)))
            {
                condition = SingletonHolder0746.Join(condition, StringResources.GetString(4561312));
            }
            query = SingletonHolder0746.Join(query, InstanceHolder0903.Resolve(this, SingletonHolder0412.Get(model), StringResources.GetString(4292325), StringResources.GetString(7162653), InstanceHolder1238.Get(model)));
            string[] cdB = StringArrayFactory.CreateArray(IntConstants.Get(304728));
            cdB[IntConstants.Get(304732)] = StringResources.GetString(7162672);
            cdB[IntConstants.Get(304736)] = query;
            cdB[IntConstants.Get(304740)] = StringResources.GetString(7164508);
            cdB[IntConstants.Get(304744)] = Sentinel0422.Get(model);
            cdB[IntConstants.Get(304748)] = InstanceHolder0454.Get(model);
            string sql = SlotHolder079.Hash(SelfHolder034.Build(cdB), Sentinel140.Get(model), condition);
            return InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), SingletonHolder0412.Get(model)), sql)), IntConstants.Get(304752));
        }

        public override DataTable GetSaleSummarylxReport(GetPTypeHistorySaleReportObject m, ref List<string> list)
        {
            string query = string.Empty;
            string detailQuery = string.Empty;
            string billDetailCondition = string.Empty;
            string summaryQuery = string.Empty;
            string colligateQuery = string.Empty;
            DataSet ds = SlotHolder098.CreateDataSet();
            detailQuery = SingletonHolder0746.Join(detailQuery, InstanceHolder0903.Resolve(this, StaticHolder57.Get(m), StringResources.GetString(4292255), StringResources.GetString(4292264), InstanceHolder094.Get(m)));
            detailQuery = SingletonHolder0746.Join(detailQuery, InstanceHolder0903.Resolve(this, StaticHolder57.Get(m), StringResources.GetString(4292183), StringResources.GetString(4550172), InstanceHolder094.Get(m)));
            string[] @is = StringArrayFactory.CreateArray(IntConstants.Get(304756));
            @is[IntConstants.Get(304760)] = billDetailCondition;
            @is[IntConstants.Get(304764)] = StringResources.GetString(4550199);
            @is[IntConstants.Get(304768)] = EscapeSqlText(Sentinel115.Get(m));
            @is[IntConstants.Get(304772)] = StringResources.GetString(4455930);
            @is[IntConstants.Get(304776)] = EscapeSqlText(SlotHolder008.Get(m));
            @is[IntConstants.Get(304780)] = StringResources.GetString(28787);
            billDetailCondition = SelfHolder034.Build(@is);
            colligateQuery = SingletonHolder0746.Join(colligateQuery, InternalSelfHolder128.BuildColligateQuery(this, StringResources.GetString(4470025), StringResources.GetString(4550244), Theodolite.Get(m)));
            if ((Sentinel0052.IsNullOrEmpty(SlotHolder145.Get(m)) ? 1 : 0) == IntConstants.Get(304784))
            {
                billDetailCondition = SingletonHolder0655.Replace(billDetailCondition, StringResources.GetString(4550290), EscapeSqlText(SlotHolder145.Get(m)), StringResources.GetString(396578));
            }
            if ((Sentinel0052.IsNullOrEmpty(Sentinel1024.Get(m)) ? 1 : 0) == IntConstants.Get(304788))
            {
                billDetailCondition = SingletonHolder0655.Replace(billDetailCondition, StringResources.GetString(4550347), EscapeSqlText(Sentinel1024.Get(m)), StringResources.GetString(396578));
            }
            if ((Sentinel0052.IsNullOrEmpty(Sentinel020.Get(m)) ? 1 : 0) == IntConstants.Get(304792))
            {
                billDetailCondition = SingletonHolder0655.Replace(billDetailCondition, StringResources.GetString(4292714), EscapeSqlText(Sentinel020.Get(m)), StringResources.GetString(396578));
            }
            if (StringEqualityChecker.Matches(Sentinel1303.Get(m), StringResources.GetString(114708)))
            {
                summaryQuery = SlotHolder079.Hash(StringResources.GetString(4550398), detailQuery, billDetailCondition);
            }
            else
            {
                if (StringEqualityChecker.Matches(Sentinel1024.Get(m), StringResources.GetString(151408)))
                {
                    Sentinel0242.Set(m, "");
                }
                summaryQuery = Cornet.Build(StringResources.GetString(7164780), detailQuery, billDetailCondition, EscapeSqlText(Sentinel1024.Get(m)));
            }
            query = SlotHolder079.Hash(StringResources.GetString(7166234), summaryQuery, colligateQuery);
            ds = Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), StaticHolder57.Get(m)), InstanceHolder0247.Format(query));
            SingletonHolder048.Insert(list, IntConstants.Get(304796), InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(InstanceHolder1158.Convert(Sentinel90.Transform(ds), IntConstants.Get(304800))), IntConstants.Get(304804)), StringResources.GetString(4556194))));
            SingletonHolder048.Insert(list, IntConstants.Get(304808), InstanceHolder0247.Format(Sentinel0053.Round(InstanceHolder20.Scale(SingletonHolder130.Count2(InstanceHolder1158.Convert(Sentinel90.Transform(ds), IntConstants.Get(304812))), IntConstants.Get(304816)), StringResources.GetString(4556207))));
            return InstanceHolder1158.Convert(Sentinel90.Transform(ds), IntConstants.Get(304820));
        }
    }
}
