/*
 * Reads promotion-rule data and paged selector lists from a database picked by name on each call,
 * and returns the results as DataTables through overrides of the base class. Each query method
 * gets a DbHelperSQL from DtHelper.GetWebSQLHelper(DBName). It takes its SQL text from
 * StringResources and its array sizes and indexes from IntConstants, and passes caller input as
 * SqlParameters. No state is kept between calls. The two selector methods query twice: once to
 * fill the ref count, then once more for a single page.
 */
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using Holders;
using Model;
using static Model.Web_Query;

namespace DBUtility.WEBEditionName
{  
    public partial class PunchListQuery : BaseWEBEditionName
    {
        public PunchListQuery()
        { }

        #region 促销规则

        /// <summary>
        /// Binds BillNumberID under the parameter name from resource 149438, as the four readers
        /// below also do. It returns one table from the DataSet that Query yields, so only the
        /// query text differs between these five readers.
        /// </summary>
        public override DataTable GetPromoRule_List(string BillNumberID, string DBName)
        {
            DbHelperSQL dst = DtHelper.GetWebSQLHelper(DBName);
            string str = StringResources.GetString(3859513);
            SqlParameter[] dbWhere = new SqlParameter[IntConstants.Get(217648)];
            dbWhere[IntConstants.Get(217652)] = new SqlParameter(StringResources.GetString(149438), BillNumberID);
            return dst.Query(str, dbWhere).Tables[IntConstants.Get(217656)];
        }

        /// <summary>
        /// Same flow as GetPromoRule_List, with the query text taken from resource 3860179.
        /// </summary>
        public override DataTable GetPromoRulePtype(string BillNumberID, string DBName)
        {
            DbHelperSQL dst = DtHelper.GetWebSQLHelper(DBName);
            string str = StringResources.GetString(3860179);
            SqlParameter[] dbWhere = new SqlParameter[IntConstants.Get(217660)];
            dbWhere[IntConstants.Get(217664)] = new SqlParameter(StringResources.GetString(149438), BillNumberID);
            return dst.Query(str, dbWhere).Tables[IntConstants.Get(217668)];
        }

        /// <summary>
        /// Same flow as GetPromoRule_List, with the query text taken from resource 150341.
        /// </summary>
        public override DataTable GetPromoRuleBtype(string BillNumberID, string DBName)
        {
            DbHelperSQL dst = DtHelper.GetWebSQLHelper(DBName);
            string str = StringResources.GetString(150341);
            SqlParameter[] dbWhere = new SqlParameter[IntConstants.Get(217672)];
            dbWhere[IntConstants.Get(217676)] = new SqlParameter(StringResources.GetString(149438), BillNumberID);
            return dst.Query(str, dbWhere).Tables[IntConstants.Get(217680)];
        }

        /// <summary>
        /// Same flow as GetPromoRule_List, with the query text taken from resource 150717.
        /// </summary>
        public override DataTable GetPromoRuleStock(string BillNumberID, string DBName)
        {
            DbHelperSQL dst = DtHelper.GetWebSQLHelper(DBName);
            string str = StringResources.GetString(150717);
            SqlParameter[] dbWhere = new SqlParameter[IntConstants.Get(217684)];
            dbWhere[IntConstants.Get(217688)] = new SqlParameter(StringResources.GetString(149438), BillNumberID);
            return dst.Query(str, dbWhere).Tables[IntConstants.Get(217692)];
        }

        /// <summary>
        /// Same flow as GetPromoRule_List, with the query text taken from resource 3860735.
        /// </summary>
        public override DataTable GetPromoRuleEmployee(string BillNumberID, string DBName)
        {
            DbHelperSQL dst = DtHelper.GetWebSQLHelper(DBName);
            string str = StringResources.GetString(3860735);
            SqlParameter[] dbWhere = new SqlParameter[IntConstants.Get(217696)];
            dbWhere[IntConstants.Get(217700)] = new SqlParameter(StringResources.GetString(149438), BillNumberID);
            return dst.Query(str, dbWhere).Tables[IntConstants.Get(217704)];
        }

        /// <summary>
        /// Sets count to the number of rows that match the filter across all pages, then returns
        /// only the page given by model.PageIndex and model.PageSize.
        /// </summary>
        public override DataTable GetBelratorEmployeeTable(BelratorSelector model, ref int count, string DBName)
        {
            string str = "";
            SqlParameter[] dbWhere = new SqlParameter[IntConstants.Get(217708)];
            // A null or empty ParID is replaced by the resource 151408 value, so the parameter
            // never carries an empty string.
            dbWhere[IntConstants.Get(217712)] = new SqlParameter(StringResources.GetString(151395), !string.IsNullOrEmpty(model.ParID) ? model.ParID : StringResources.GetString(151408));
            // Both search parameters get the same value: the trimmed SearchStr with resource
            // 139251 text on each side. A whitespace-only SearchStr passes the check, trims to ""
            // and leaves only the two wrapping pieces.
            dbWhere[IntConstants.Get(217716)] = new SqlParameter(StringResources.GetString(151419), !string.IsNullOrEmpty(model.SearchStr) ? (StringResources.GetString(139251) + model.SearchStr.Trim() + StringResources.GetString(139251)) : "");
            dbWhere[IntConstants.Get(217720)] = new SqlParameter(StringResources.GetString(151438), !string.IsNullOrEmpty(model.SearchStr) ? (StringResources.GetString(139251) + model.SearchStr.Trim() + StringResources.GetString(139251)) : "");

            str = str + StringResources.GetString(151457);
            // When the null-or-empty flag equals the constant, str is overwritten, which drops the
            // text appended on the line above.
            if ((string.IsNullOrEmpty(model.SearchStr) ? 1 : 0) == IntConstants.Get(217724))
            {
                str = StringResources.GetString(151496);
            }
            // count is the Rows.Count of a full result set, not a scalar count, so every matching
            // row is fetched. It uses the same filter text and parameters as the page query.
            count = DtHelper.GetWebSQLHelper(DBName).Query(StringResources.GetString(151650) + str, dbWhere).Tables[IntConstants.Get(217728)].Rows.Count;

            DbHelperSQL dst = DtHelper.GetWebSQLHelper(DBName);
            // The final SQL is built by joining these pieces in array index order with
            // string.Concat.
            string[] sql = new string[IntConstants.Get(217732)];
            sql[IntConstants.Get(217736)] = StringResources.GetString(151751);
            int pageSize = model.PageSize;
            // PageSize and PageIndex go into the SQL as literal text rather than parameters; for
            // example, PageSize 20 and PageIndex 3 add "20" and "3".
            sql[IntConstants.Get(217740)] = pageSize.ToString();
            sql[IntConstants.Get(217744)] = StringResources.GetString(151774);
            sql[IntConstants.Get(217748)] = str;
            sql[IntConstants.Get(217752)] = StringResources.GetString(151958);
            int pageIndex = model.PageIndex;
            sql[IntConstants.Get(217756)] = pageIndex.ToString();
            sql[IntConstants.Get(217760)] = StringResources.GetString(152039);
            // The filter text str appears a second time here, so both parts of the paging query
            // apply the same condition.
            sql[IntConstants.Get(217764)] = str;
            sql[IntConstants.Get(217768)] = StringResources.GetString(152142);

            return dst.Query(string.Concat(sql), dbWhere).Tables[IntConstants.Get(217772)];
        }

        /// <summary>
        /// Works like GetBelratorEmployeeTable and shares its parameter names and fallbacks. Only
        /// the filter, count and page text keys differ.
        /// </summary>
        public override DataTable GetBelratorStockTable(BelratorSelector model, ref int count, string DBName)
        {
            string str = "";
            SqlParameter[] dbWhere = new SqlParameter[IntConstants.Get(217776)];
            dbWhere[IntConstants.Get(217780)] = new SqlParameter(StringResources.GetString(151395), !string.IsNullOrEmpty(model.ParID) ? model.ParID : StringResources.GetString(151408));
            dbWhere[IntConstants.Get(217784)] = new SqlParameter(StringResources.GetString(151419), !string.IsNullOrEmpty(model.SearchStr) ? (StringResources.GetString(139251) + model.SearchStr.Trim() + StringResources.GetString(139251)) : "");
            dbWhere[IntConstants.Get(217788)] = new SqlParameter(StringResources.GetString(151438), !string.IsNullOrEmpty(model.SearchStr) ? (StringResources.GetString(139251) + model.SearchStr.Trim() + StringResources.GetString(139251)) : "");

            // As in the employee version, a match against the constant below replaces this
            // appended text instead of extending it.
            str = str + StringResources.GetString(152245);
            if ((string.IsNullOrEmpty(model.SearchStr) ? 1 : 0) == IntConstants.Get(217792))
            {
                str = StringResources.GetString(152284);
            }
            count = DtHelper.GetWebSQLHelper(DBName).Query(StringResources.GetString(152438) + str, dbWhere).Tables[IntConstants.Get(217796)].Rows.Count;

            DbHelperSQL dst = DtHelper.GetWebSQLHelper(DBName);
            string[] sql = new string[IntConstants.Get(217800)];
            sql[IntConstants.Get(217804)] = StringResources.GetString(151751);
            int pageSize = model.PageSize;
            sql[IntConstants.Get(217808)] = pageSize.ToString();
            sql[IntConstants.Get(217812)] = StringResources.GetString(152533);
            sql[IntConstants.Get(217816)] = str;
            sql[IntConstants.Get(217820)] = StringResources.GetString(152711);
            int pageIndex = model.PageIndex;
            sql[IntConstants.Get(217824)] = pageIndex.ToString();
            sql[IntConstants.Get(217828)] = StringResources.GetString(152792);
            sql[IntConstants.Get(217832)] = str;
            sql[IntConstants.Get(217836)] = StringResources.GetString(152889);

            return dst.Query(string.Concat(sql), dbWhere).Tables[IntConstants.Get(217840)];
        }

        #endregion
    }
}
