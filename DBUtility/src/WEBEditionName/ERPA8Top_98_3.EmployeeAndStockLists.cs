/*
 * Fetches employee and stock lists through the web SQL helper for the database named by DBName,
 * with every SQL text and index taken from the resource holders. Both methods share one shape. A
 * matching SearchCondition runs one unparameterized query and leaves Total as the caller passed
 * it. Any other value builds two parameters, runs a count query that sets Total, then runs a paged
 * query with the same where clause, so the count and the page filter rows alike. The methods
 * differ only in model, search field and resource texts.
 */
using System.Data;
using System.Data.SqlClient;
using static Model.Belrator_Select_Model;

namespace DBUtility.WEBEditionName
{
    internal partial class ERPA8Top_98_3 : BaseWEBEditionName
    {
        /// <summary>
        /// Returns an empty DataTable only if the helper's query yields one; Total is written only
        /// on the filtered branch.
        /// </summary>
        public override DataTable GetEmployeeList(EmployeeListModel data, ref int Total, string DBName)
        {
            DataTable result = new DataTable();
            string sql = "";
            if (data.SearchCondition == Holders.StringResources.GetString(1201010))
            {
                // The argument array is sized by a constant but all its slots are null, so the
                // format text can only use placeholders that accept null.
                sql = string.Format(Holders.StringResources.GetString(1204188), new object[Holders.IntConstants.Get(75904)]);
                result = Holders.DtHelper.GetWebSQLHelper(DBName).Query(sql).Tables[Holders.IntConstants.Get(75908)];
            }
            else
            {
                SqlParameter[] parameters = new SqlParameter[Holders.IntConstants.Get(75912)];
                // The search text is placed between two copies of the same resource string; a null
                // EpNameSearch is concatenated as empty.
                parameters[Holders.IntConstants.Get(75916)] = new SqlParameter(Holders.StringResources.GetString(1202039), Holders.StringResources.GetString(139251) + data.EpNameSearch + Holders.StringResources.GetString(139251));
                // A null or empty ApproveType falls back to a resource default, so this parameter
                // is never empty.
                parameters[Holders.IntConstants.Get(75920)] = new SqlParameter(Holders.StringResources.GetString(151395), string.IsNullOrEmpty(data.ApproveType) ? Holders.StringResources.GetString(151408) : data.ApproveType);
                string where = "";
                // The 1/0 flag is compared with a constant to pick one of two where fragments,
                // depending on whether search text was given.
                if ((string.IsNullOrEmpty(data.EpNameSearch) ? 1 : 0) == Holders.IntConstants.Get(75924))
                {
                    where = where + Holders.StringResources.GetString(1204812);
                }
                else
                {
                    where = where + Holders.StringResources.GetString(1204988);
                }
                string countSql = string.Format(Holders.StringResources.GetString(1205029), where);
                DataTable countTable = Holders.DtHelper.GetWebSQLHelper(DBName).Query(countSql, parameters).Tables[Holders.IntConstants.Get(75928)];
                // The cast throws if the count cell is not a boxed int, and indexing throws if the
                // count query returns too few rows.
                Total = (int)countTable.Rows[Holders.IntConstants.Get(75932)][Holders.IntConstants.Get(75936)];
                // The page query gets PSize as the row count and, as the offset, PIndex minus a
                // constant, times PSize.
                sql = string.Format(Holders.StringResources.GetString(1205399), where, data.PSize, (data.PIndex - Holders.IntConstants.Get(75940)) * data.PSize);
                result = Holders.DtHelper.GetWebSQLHelper(DBName).Query(sql, parameters).Tables[Holders.IntConstants.Get(75944)];
            }
            return result;
        }

        /// <summary>
        /// Mirrors GetEmployeeList step for step, using StockNameSearch and the stock resource
        /// texts.
        /// </summary>
        public override DataTable GetStockList(StockListModel data, ref int Total, string DBName)
        {
            DataTable result = new DataTable();
            string sql = "";
            if (data.SearchCondition == Holders.StringResources.GetString(1201010))
            {
                sql = string.Format(Holders.StringResources.GetString(1207045), new object[Holders.IntConstants.Get(75948)]);
                result = Holders.DtHelper.GetWebSQLHelper(DBName).Query(sql).Tables[Holders.IntConstants.Get(75952)];
            }
            else
            {
                SqlParameter[] parameters = new SqlParameter[Holders.IntConstants.Get(75956)];
                parameters[Holders.IntConstants.Get(75960)] = new SqlParameter(Holders.StringResources.GetString(1202039), Holders.StringResources.GetString(139251) + data.StockNameSearch + Holders.StringResources.GetString(139251));
                parameters[Holders.IntConstants.Get(75964)] = new SqlParameter(Holders.StringResources.GetString(151395), string.IsNullOrEmpty(data.ApproveType) ? Holders.StringResources.GetString(151408) : data.ApproveType);
                string where = "";
                // An empty or null StockNameSearch and a filled one select different where
                // fragments, which both the count and page queries receive.
                if ((string.IsNullOrEmpty(data.StockNameSearch) ? 1 : 0) == Holders.IntConstants.Get(75968))
                {
                    where = where + Holders.StringResources.GetString(1207655);
                }
                else
                {
                    where = where + Holders.StringResources.GetString(1207831);
                }
                string countSql = string.Format(Holders.StringResources.GetString(1207872), where);
                DataTable countTable = Holders.DtHelper.GetWebSQLHelper(DBName).Query(countSql, parameters).Tables[Holders.IntConstants.Get(75972)];
                Total = (int)countTable.Rows[Holders.IntConstants.Get(75976)][Holders.IntConstants.Get(75980)];
                // The paging arguments and the count come from the same parameters, so Total
                // counts every row across all pages.
                sql = string.Format(Holders.StringResources.GetString(1208242), where, data.PSize, (data.PIndex - Holders.IntConstants.Get(75984)) * data.PSize);
                result = Holders.DtHelper.GetWebSQLHelper(DBName).Query(sql, parameters).Tables[Holders.IntConstants.Get(75988)];
            }
            return result;
        }
    }
}
