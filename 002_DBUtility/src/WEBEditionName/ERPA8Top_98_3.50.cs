using System.Data;
using System.Data.SqlClient;
using static Model.Belrator_Select_Model;

namespace DBUtility.WEBEditionName
{
    internal partial class ERPA8Top_98_3 : BaseWEBEditionName
    {
        /// <summary>
        /// Returns either the whole employee list or one page of it, depending on the request mode.
        /// Total is set only on the paged path and is left as passed in when the full list is
        /// returned.
        /// </summary>
        public override DataTable GetEmployeeList(EmployeeListModel data, ref int Total, string DBName)
        {
            DataTable result = Holders.InstanceHolder034.Create();
            string sql = "";
            // The mode string decides the path. A match runs one unfiltered, unparameterised
            // query, and anything else takes the paged path.
            if (Holders.StringEqualityChecker.Matches(Holders.SharedHolder43.Get(data), Holders.StringResources.GetString(1201010)))
            {
                sql = Holders.SelfHolder020.Format(Holders.StringResources.GetString(1204188), Holders.ObjectArrayFactory.CreateArray(Holders.IntConstants.Get(75904)));
                result = Holders.InstanceHolder1158.Convert(Holders.Sentinel90.Transform(Holders.Supplier.Select2(Holders.VesperMarker.Serialize(Holders.InstanceHolder1066.Create(), DBName), sql)), Holders.IntConstants.Get(75908));
            }
            else
            {
                SqlParameter[] parameters = Holders.SqlParameterArrayFactory.CreateArray(Holders.IntConstants.Get(75912));
                // The filter value is wrapped with the same resource string on both sides before
                // it is bound as a parameter.
                parameters[Holders.IntConstants.Get(75916)] = Holders.InstanceHolder0927.Create(Holders.StringResources.GetString(1202039), Holders.SingletonHolder0835.Format(Holders.StringResources.GetString(139251), Holders.SlotHolder023.Get(data), Holders.StringResources.GetString(139251)));
                // An empty value here is replaced by a fixed resource string, so this parameter is
                // never bound as empty.
                parameters[Holders.IntConstants.Get(75920)] = Holders.InstanceHolder0927.Create(Holders.StringResources.GetString(151395), Holders.Sentinel0052.IsNullOrEmpty(Holders.SingletonHolder0292.Get(data)) ? Holders.StringResources.GetString(151408) : Holders.SingletonHolder0292.Get(data));
                string where = "";
                // The WHERE fragment depends only on whether the filter value is empty.
                if ((Holders.Sentinel0052.IsNullOrEmpty(Holders.SlotHolder023.Get(data)) ? 1 : 0) == Holders.IntConstants.Get(75924))
                {
                    where = Holders.SingletonHolder0746.Join(where, Holders.StringResources.GetString(1204812));
                }
                else
                {
                    where = Holders.SingletonHolder0746.Join(where, Holders.StringResources.GetString(1204988));
                }
                // The count query uses the same WHERE fragment and parameters as the page query,
                // so Total matches the rows the pages are cut from.
                string countSql = Holders.SingletonHolder80.Format(Holders.StringResources.GetString(1205029), where);
                DataTable countTable = Holders.InstanceHolder1158.Convert(Holders.Sentinel90.Transform(Holders.InstanceHolder072.Query(Holders.VesperMarker.Serialize(Holders.InstanceHolder1066.Create(), DBName), countSql, parameters)), Holders.IntConstants.Get(75928));
                Total = (int)Holders.SelfInstanceHolder057.GetCellText(Holders.InstanceHolder20.Scale(Holders.SingletonHolder130.Count2(countTable), Holders.IntConstants.Get(75932)), Holders.IntConstants.Get(75936));
                // The number of rows skipped is the page number less a fixed constant, times the
                // page size.
                sql = Holders.Cornet.Build(Holders.StringResources.GetString(1205399), where, Holders.SharedHolder122.Get(data), (Holders.SelfHolder078.Get(data) - Holders.IntConstants.Get(75940)) * Holders.SharedHolder122.Get(data));
                result = Holders.InstanceHolder1158.Convert(Holders.Sentinel90.Transform(Holders.InstanceHolder072.Query(Holders.VesperMarker.Serialize(Holders.InstanceHolder1066.Create(), DBName), sql, parameters)), Holders.IntConstants.Get(75944));
            }
            return result;
        }

        /// <summary>
        /// Stock counterpart of GetEmployeeList, with the same two paths. Total is likewise
        /// untouched when the full list is returned.
        /// </summary>
        public override DataTable GetStockList(StockListModel data, ref int Total, string DBName)
        {
            DataTable result = Holders.InstanceHolder034.Create();
            string sql = "";
            if (Holders.StringEqualityChecker.Matches(Holders.SentinelHolder106.Get(data), Holders.StringResources.GetString(1201010)))
            {
                sql = Holders.SelfHolder020.Format(Holders.StringResources.GetString(1207045), Holders.ObjectArrayFactory.CreateArray(Holders.IntConstants.Get(75948)));
                result = Holders.InstanceHolder1158.Convert(Holders.Sentinel90.Transform(Holders.Supplier.Select2(Holders.VesperMarker.Serialize(Holders.InstanceHolder1066.Create(), DBName), sql)), Holders.IntConstants.Get(75952));
            }
            else
            {
                SqlParameter[] parameters = Holders.SqlParameterArrayFactory.CreateArray(Holders.IntConstants.Get(75956));
                parameters[Holders.IntConstants.Get(75960)] = Holders.InstanceHolder0927.Create(Holders.StringResources.GetString(1202039), Holders.SingletonHolder0835.Format(Holders.StringResources.GetString(139251), Holders.SingletonHolder0415.Get(data), Holders.StringResources.GetString(139251)));
                // An empty value falls back to the same fixed string as in the employee query.
                parameters[Holders.IntConstants.Get(75964)] = Holders.InstanceHolder0927.Create(Holders.StringResources.GetString(151395), Holders.Sentinel0052.IsNullOrEmpty(Holders.SelfInstanceHolder056.Get(data)) ? Holders.StringResources.GetString(151408) : Holders.SelfInstanceHolder056.Get(data));
                string where = "";
                if ((Holders.Sentinel0052.IsNullOrEmpty(Holders.SingletonHolder0415.Get(data)) ? 1 : 0) == Holders.IntConstants.Get(75968))
                {
                    where = Holders.SingletonHolder0746.Join(where, Holders.StringResources.GetString(1207655));
                }
                else
                {
                    where = Holders.SingletonHolder0746.Join(where, Holders.StringResources.GetString(1207831));
                }
                // The count query shares its WHERE fragment and parameters with the page query
                // below.
                string countSql = Holders.SingletonHolder80.Format(Holders.StringResources.GetString(1207872), where);
                DataTable countTable = Holders.InstanceHolder1158.Convert(Holders.Sentinel90.Transform(Holders.InstanceHolder072.Query(Holders.VesperMarker.Serialize(Holders.InstanceHolder1066.Create(), DBName), countSql, parameters)), Holders.IntConstants.Get(75972));
                Total = (int)Holders.SelfInstanceHolder057.GetCellText(Holders.InstanceHolder20.Scale(Holders.SingletonHolder130.Count2(countTable), Holders.IntConstants.Get(75976)), Holders.IntConstants.Get(75980));
                // The skip count follows the same rule as in the employee query.
                sql = Holders.Cornet.Build(Holders.StringResources.GetString(1208242), where, Holders.SingletonHolder0596.Get(data), (Holders.Sentinel34.Get(data) - Holders.IntConstants.Get(75984)) * Holders.SingletonHolder0596.Get(data));
                result = Holders.InstanceHolder1158.Convert(Holders.Sentinel90.Transform(Holders.InstanceHolder072.Query(Holders.VesperMarker.Serialize(Holders.InstanceHolder1066.Create(), DBName), sql, parameters)), Holders.IntConstants.Get(75988));
            }
            return result;
        }
    }
}
