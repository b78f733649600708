/*
 * Builds and runs one text SQL query that lists dispatch bills for the phone client. The where
 * clause and UID column are chosen from model.Method, filter fragments are appended for each model
 * field that passes its emptiness test, and the select list and join depend on the bill mode
 * reported for model.DbName. All pieces are concatenated into a format string whose {0} receives
 * wheresql and {1} the accumulated sql. The query runs on a DbContext opened for model.DbName and
 * disposed in a finally block.
 */
using System.Data;
using System.Linq;
using Holders;

namespace DBUtility.PhoneInterface
{
    public partial class ElvaRex_3: BasePhoneInterface
    {
        public override System.Data.DataTable GetDispatchBillStatusList(Model.JsonClass.GetDispatchBillStatusListModel model) 
        {
            string sql = StringResources.GetString(5056104);
            string wheresql = StringResources.GetString(209560);
            string mobileUIDname = StringResources.GetString(5056149);
            // Both the where clause and the UID column name switch together, so the two must stay
            // consistent with each other when either resource changes.
            if (model.Method.Contains(StringResources.GetString(24413)))
            {
                wheresql = StringResources.GetString(209706);
                mobileUIDname = StringResources.GetString(5056244);
            }
            // The Method fragment is appended first, so it always precedes the optional filters
            // added below.
            sql = sql + SingleArgFormatter.Format(StringResources.GetString(5056255), model.Method);
            // This writes back into the caller's model, so after the call IsOutStorehouse holds
            // one of the two replacement values rather than what was sent; that value is later
            // spliced straight into sqlParts.
            if (model.IsOutStorehouse == StringResources.GetString(22585)) 
            {
                model.IsOutStorehouse = StringResources.GetString(5056308);
            }
            else 
            {
                model.IsOutStorehouse = StringResources.GetString(114722);
            }
            // Values are passed positionally, so their order must match the placeholders in the
            // appended fragments; ExpressCode deliberately fills two slots and SearchColumnStr is
            // wrapped on both sides with the same resource text.
            object parameter = DispatchStatusParameters.Invoke(
                model.BeginDate,
                model.ExpressCode,
                model.UserId,
                model.IsSearch,
                model.Action,
                model.ExpressCode,
                model.IsFCStatus,
                StringResources.GetString(139251) + model.SearchColumnStr + StringResources.GetString(139251));
            // When BeginDate is empty the outcome depends only on the constant; otherwise it
            // compares the ExpressCode emptiness flag (1 when empty, 0 when not) with the
            // constant.
            bool addFirstFilter = string.IsNullOrEmpty(model.BeginDate)
                ? IntConstants.Get(311380) != 0
                : (string.IsNullOrEmpty(model.ExpressCode) ? 1 : 0) == IntConstants.Get(311376);
            if (addFirstFilter) 
            {
                sql = sql + StringResources.GetString(5056315);
            }
            // Each of these checks turns the field's emptiness into 1 or 0 and appends its
            // fragment only when that flag equals the constant; the fragments land in sql in the
            // order of these checks.
            if ((string.IsNullOrEmpty(model.UserId) ? 1 : 0) == IntConstants.Get(311384)) 
            {
                sql = sql + StringResources.GetString(5056535);
            }
            if ((string.IsNullOrEmpty(model.IsSearch) ? 1 : 0) == IntConstants.Get(311388)) 
            {
                sql = sql + StringResources.GetString(5056598);
            }
            if ((string.IsNullOrEmpty(model.Action) ? 1 : 0) == IntConstants.Get(311392)) 
            {
                sql = sql + StringResources.GetString(5056653);
            }
            if ((string.IsNullOrEmpty(model.ExpressCode) ? 1 : 0) == IntConstants.Get(311396)) 
            {
                sql = sql + StringResources.GetString(5056708);
            }
            if ((string.IsNullOrEmpty(model.IsFCStatus) ? 1 : 0) == IntConstants.Get(311400)) 
            {
                sql = sql + StringResources.GetString(5056763);
            }
            if ((string.IsNullOrEmpty(model.SearchColumnStr) ? 1 : 0) == IntConstants.Get(311404)) 
            {
                sql = sql + StringResources.GetString(5056822);
            }
            string selectfield = string.Empty;
            string joinsql = "";
            // The array size and slot indices come from constants, so all four must agree or the
            // assignments below throw IndexOutOfRangeException.
            string[] isERPDelivery = new string[IntConstants.Get(311408)];
            isERPDelivery[IntConstants.Get(311412)] = StringResources.GetString(581256);
            isERPDelivery[IntConstants.Get(311416)] = StringResources.GetString(581378);
            isERPDelivery[IntConstants.Get(311420)] = StringResources.GetString(581560);
            // LINQ Contains uses the default string equality, so the bill mode must match one of
            // the three entries exactly, including case.
            if (isERPDelivery.Contains(this.GetDispatchBillMode(model.DbName))) 
            {
                selectfield = StringResources.GetString(5056887);
                selectfield = selectfield + StringResources.GetString(5057125);
                joinsql = StringResources.GetString(5057325);
            }
            else 
            {
                selectfield = StringResources.GetString(5057879);
                selectfield = selectfield + StringResources.GetString(5058125);
                selectfield = selectfield + StringResources.GetString(5058299);
                // The non-ERP branch reuses the same base field list as the ERP branch, wrapped
                // between extra fields.
                selectfield = selectfield + StringResources.GetString(5056887);
                selectfield = selectfield + StringResources.GetString(5059411);
                joinsql = StringResources.GetString(5059609);
            }
            string deliverydate = "";
            deliverydate = deliverydate + this.GetLimitTable(model.DbName, StringResources.GetString(4292149), StringResources.GetString(4292158), model.LoginID);
            string[] sqlParts = new string[IntConstants.Get(311424)];
            sqlParts[IntConstants.Get(311428)] = StringResources.GetString(5062449);
            sqlParts[IntConstants.Get(311432)] = joinsql;
            sqlParts[IntConstants.Get(311436)] = StringResources.GetString(5063637);
            sqlParts[IntConstants.Get(311440)] = mobileUIDname;
            sqlParts[IntConstants.Get(311444)] = StringResources.GetString(5063730);
            sqlParts[IntConstants.Get(311448)] = deliverydate;
            sqlParts[IntConstants.Get(311452)] = StringResources.GetString(5064210);
            sqlParts[IntConstants.Get(311456)] = selectfield;
            sqlParts[IntConstants.Get(311460)] = StringResources.GetString(7423161);
            sqlParts[IntConstants.Get(311464)] = model.IsOutStorehouse;
            sqlParts[IntConstants.Get(311468)] = StringResources.GetString(4828098);
            // The concatenated parts act as a format string, so any literal brace in a resource or
            // in model.IsOutStorehouse must be doubled or string.Format throws FormatException.
            string querySql = string.Format(string.Concat(sqlParts), wheresql, sql);
            System.Data.DataTable dt = new DataTable();
            DbContext db = DbConnectionProvider.Default.Create(model.DbName);
            int? totalRecords = null;
            try
            {
                totalRecords = null;
                dt = DataTableQueryRunner.Query(db, querySql, parameter, null, totalRecords, System.Data.CommandType.Text);
            }
            finally
            {
                // Disposal sits in finally so the connection is released even when Query throws;
                // the exception still reaches the caller.
                if (db != null) db.Dispose();
            }
            return dt;
        }
    }
}
